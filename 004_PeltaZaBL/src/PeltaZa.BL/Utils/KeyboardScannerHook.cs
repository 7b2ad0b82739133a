/*
 * Collects text typed anywhere in a WPF application into one shared string and raises
 * PropertyChanged and BufferChanged each time it changes. StartListenKeyboardInput and
 * StopListenKeyboardInput attach and detach one PreProcessInput handler, which sees input before
 * it reaches any element. ModalOpened and ModalClosed keep a counter that pauses collection while
 * it is above zero. Printable text is appended, Backspace removes the last character and Space
 * empties the buffer.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace PeltaZa.BL.Utils;

public sealed class KeyboardScannerHook : INotifyPropertyChanged
{
    /// <summary>
    /// Created eagerly; with the private constructor this is the only instance.
    /// </summary>
    private static readonly KeyboardScannerHook _instance = new KeyboardScannerHook();

    public static KeyboardScannerHook Instance => _instance;

    private string _buffer = string.Empty;

    private bool _isListening;
    private bool _attached;
    private int _modalWindowsOpen;

    private string _lastAddedText = string.Empty;
    private DateTime _lastAddTime = DateTime.MinValue;
    private TextComposition? _lastComposition;

    public string Buffer
    {
        get => _buffer;
        private set
        {
            // Equal values raise no events, so clearing an already empty buffer notifies nobody.
            if (_buffer == value) return;
            _buffer = value;
            OnPropertyChanged();
            BufferChanged?.Invoke(_buffer);
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    public event Action<string> BufferChanged = _ => { };

    private void OnPropertyChanged([CallerMemberName] string? name = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

    private KeyboardScannerHook() { }

    public void StartListenKeyboardInput()
    {
        // Guard keeps repeated starts from subscribing the handler twice.
        if (_isListening) return;
        Attach();
        _isListening = true;
    }

    public void StopListenKeyboardInput()
    {
        if (!_isListening) return;
        Detach();
        _isListening = false;
    }

    public void ClearBuffer() => Buffer = string.Empty;

    public void ModalOpened()
        => Interlocked.Increment(ref _modalWindowsOpen);

    public void ModalClosed()
    {
        var newValue = Interlocked.Decrement(ref _modalWindowsOpen);
        // Clamps at zero so surplus close calls cannot leave a negative count.
        if (newValue < 0) _modalWindowsOpen = 0;
    }

    public bool IsModalSuppressed => _modalWindowsOpen > 0;

    private void Attach()
    {
        if (_attached) return;
        InputManager.Current.PreProcessInput += OnPreProcessInput;
        _attached = true;
    }

    private void Detach()
    {
        if (!_attached) return;
        InputManager.Current.PreProcessInput -= OnPreProcessInput;
        _attached = false;
    }

    private void OnPreProcessInput(object sender, PreProcessInputEventArgs e)
    {
        if (IsModalSuppressed) return;
        if (e.StagingItem?.Input is not InputEventArgs ev) return;

        // Only unhandled TextInput events are collected.
        if (ev is TextCompositionEventArgs tc && !tc.Handled
            && tc.RoutedEvent == TextCompositionManager.TextInputEvent)
        {
            var text = tc.Text;
            if (string.IsNullOrEmpty(text)) return;

            // The same text arriving again under the same composition within 5 ms is dropped as a
            // repeat: "7" again after 3 ms is skipped, after 6 ms it is appended.
            if (text == _lastAddedText && ReferenceEquals(tc.TextComposition, _lastComposition))
            {
                var dt = DateTime.UtcNow - _lastAddTime;
                if (dt.TotalMilliseconds < 5) return;
            }

            // Control characters such as carriage return are skipped, and each appended character
            // fires the setter's events.
            foreach (var ch in text)
                if (!char.IsControl(ch))
                    Buffer += ch;

            _lastAddedText = text;
            _lastAddTime = DateTime.UtcNow;
            _lastComposition = tc.TextComposition;
            return;
        }

        if (ev is KeyEventArgs k && k.RoutedEvent == Keyboard.KeyDownEvent)
        {
            if (k.Key == Key.Back)
            {
                // Removes one character: "abc" becomes "ab".
                if (Buffer.Length > 0) Buffer = Buffer[..^1];
            }
            else if (k.Key == Key.Space)
            {
                if (Buffer.Length > 0) Buffer = string.Empty;
            }
        }
    }
}
