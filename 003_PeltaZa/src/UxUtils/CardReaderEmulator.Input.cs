using System.Windows.Input;
using PeltaZa.BL.Utils.CardReaderUtils;

namespace PeltaZa.UxUtils;

internal partial class CardReaderEmulator
{
    // When the trigger key goes down, the emulated data reaches the card reader listeners as a real scan would
    private void OnPreProcessInput(object sender, PreProcessInputEventArgs e)
    {
        if (e.StagingItem.Input is KeyEventArgs keyEventArgs
            && keyEventArgs.RoutedEvent == Keyboard.KeyDownEvent
            && keyEventArgs.Key == _triggerKey
            && !string.IsNullOrEmpty(_emulatedData))
        {
            CardReader.SafeFire(_emulatedData);
        }
    }
}
