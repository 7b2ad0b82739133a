/*
 * Shows a live camera preview in a fixed-size dialog and returns the frame the user captures as
 * JPEG bytes. When the window loads, it opens the camera index from the device settings, trying
 * DirectShow first and Media Foundation second, and starts a 40 ms timer. Each tick reads into one
 * shared frame buffer, shows it as a bitmap and enables the capture button; capturing encodes that
 * same buffer. Closing the window stops the timer and frees the camera and the buffer.
 */
using MELNOTIX.Libs.Common.Logging;
using OpenCvSharp;
using PeltaZa.BL.Common.LocalSettings;
using PeltaZa.BL.Repository;
using PeltaZa.Handlers.Alerts.InfoMessages;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Wpf.Ui.Controls;

namespace PeltaZa.Controls.ImageCaptureDialog
{
    /// <summary>
    /// Shows the live picture of the documents camera chosen on the external devices page
    /// and hands back the captured frame as JPEG bytes (<see cref="ResultBytes"/>).
    /// </summary>
    internal class ImageCaptureWindow : FluentWindow
    {
        private static readonly Logger _logger = new(MethodBase.GetCurrentMethod()?.DeclaringType);

        private readonly System.Windows.Controls.Grid _mainGrid = new System.Windows.Controls.Grid();
        private readonly System.Windows.Controls.Image _preview = new System.Windows.Controls.Image();
        /// <summary>
        /// A 40 ms interval asks for at most 25 preview frames per second; the timer is started
        /// only once a camera has opened.
        /// </summary>
        private readonly DispatcherTimer _timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(40) };
        /// <summary>
        /// Reused buffer: every tick overwrites it, and the capture button encodes whatever it
        /// holds last.
        /// </summary>
        private readonly Mat _frame = new Mat();
        private VideoCapture? _capture;
        private Button _captureButton;
        private Button _cancelButton;

        /// <summary>
        /// Null until a frame is captured; cancelling sets it back to null.
        /// </summary>
        public byte[]? ResultBytes { get; private set; }

        public ImageCaptureWindow()
        {
            Title = MessagesRepository.Instance.Get("ImageCapture_Title");
            Width = 720;
            Height = 600;
            ResizeMode = ResizeMode.NoResize;

            BuildLayout();
            Content = _mainGrid;

            Loaded += OnLoaded;
            Closed += OnClosed;
            _timer.Tick += OnTimerTick;
        }

        private void BuildLayout()
        {
            _mainGrid.Margin = new Thickness(12);
            _mainGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            // The preview row takes all the height left after the fixed 50-pixel button row.
            _mainGrid.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new GridLength(50) });

            _preview.Stretch = System.Windows.Media.Stretch.Uniform;
            _mainGrid.Children.Add(_preview);
            System.Windows.Controls.Grid.SetRow(_preview, 0);

            var panel = new System.Windows.Controls.StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Horizontal,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Bottom
            };

            // Disabled until the first frame has been shown, so a capture has a frame to encode.
            _captureButton = new Button()
            {
                Content = MessagesRepository.Instance.Get("ImageCapture_Capture"),
                Width = 120,
                IsEnabled = false
            };
            _captureButton.Click += OnCaptureClick;

            _cancelButton = new Button()
            {
                Content = MessagesRepository.Instance.Get("ImageCapture_Cancel"),
                Width = 120,
                Margin = new Thickness(8, 0, 0, 0)
            };
            _cancelButton.Click += OnCancelClick;

            panel.Children.Add(_captureButton);
            panel.Children.Add(_cancelButton);
            _mainGrid.Children.Add(panel);
            System.Windows.Controls.Grid.SetRow(panel, 1);
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // A missing docs camera setting and a negative index both fall back to device 0.
            int deviceIndex = DeviceSettingsManager.DocsCamera?.DeviceIndex ?? -1;
            if (deviceIndex < 0)
            {
                deviceIndex = 0;
            }

            try
            {
                _capture = new VideoCapture(deviceIndex, VideoCaptureAPIs.DSHOW);
                // If DirectShow cannot open the device, the same index is retried with Media
                // Foundation.
                if (!_capture.IsOpened())
                {
                    _capture.Dispose();
                    _capture = new VideoCapture(deviceIndex, VideoCaptureAPIs.MSMF);
                }

                if (!_capture.IsOpened())
                {
                    _logger.Error($"ImageCaptureWindow: camera {deviceIndex} could not be opened");
                    InfoMessagesManager.AddError("ImageCapture_CameraNotOpened.Title", "ImageCapture_CameraNotOpened.Text");
                    // Reports failure to the caller through DialogResult; the preview timer is
                    // never started.
                    DialogResult = false;
                    return;
                }

                _timer.Start();
            }
            catch (Exception ex)
            {
                _logger.Error(ex.Message, ex);
                DialogResult = false;
            }
        }

        private void OnTimerTick(object? sender, EventArgs e)
        {
            // Skips the tick when there is no camera, the read fails or the frame came back empty,
            // leaving the last preview in place.
            if (_capture == null || !_capture.Read(_frame) || _frame.Empty())
            {
                return;
            }

            // The frame is encoded as BMP and decoded into a WPF bitmap for the preview.
            _preview.Source = ToBitmapImage(_frame.ImEncode(".bmp"));
            _captureButton.IsEnabled = true;
        }

        private void OnCaptureClick(object sender, RoutedEventArgs e)
        {
            if (_frame.Empty())
            {
                return;
            }

            ResultBytes = _frame.ImEncode(".jpg");
            DialogResult = true;
            Close();
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            ResultBytes = null;
            DialogResult = false;
            Close();
        }

        private void OnClosed(object? sender, EventArgs e)
        {
            // The timer is stopped and unhooked first, so no tick reads from the camera or the
            // frame after they are freed.
            _timer.Stop();
            _timer.Tick -= OnTimerTick;
            _capture?.Release();
            _capture?.Dispose();
            _frame.Dispose();
        }

        private static BitmapImage ToBitmapImage(byte[] bytes)
        {
            var image = new BitmapImage();
            using (var stream = new MemoryStream(bytes))
            {
                image.BeginInit();
                // OnLoad copies the pixels during EndInit, so the stream can be disposed when the
                // using block ends.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            // Freezing makes the bitmap read-only, which lets WPF use it from any thread.
            image.Freeze();
            return image;
        }
    }
}
