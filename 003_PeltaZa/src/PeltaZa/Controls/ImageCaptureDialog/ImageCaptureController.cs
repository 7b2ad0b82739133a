/*
 * Opens the image capture window modally, centred on screen, and returns its ResultBytes only when
 * the dialog result is true; a cancelled dialog or an exception thrown by ShowDialog yields null.
 */
using System.Windows;

namespace PeltaZa.Controls.ImageCaptureDialog
{
    internal static class ImageCaptureController
    {
        public static byte[]? ShowImageCaptureWindowDialog()
        {
            ImageCaptureWindow window = new ImageCaptureWindow();
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            bool? result;
            try { result = window.ShowDialog(); }
            catch { result = false; }
            if (result == true)
            {
                return window.ResultBytes;
            }
            return null;
        }
    }
}
