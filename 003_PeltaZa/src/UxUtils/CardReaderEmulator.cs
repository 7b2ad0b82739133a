/*
 * Hooks WPF's global input pre-processing to watch for a trigger key and holds the text to
 * emulate. Init can be called again to change the key and data, but the handler is subscribed only
 * once. Dispose removes the subscription.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace PeltaZa.UxUtils;

internal partial class CardReaderEmulator : IDisposable
{
    private Key _triggerKey;
    public void Init(Key triggerKey, string emulatedData)
    {
        _triggerKey = triggerKey;
        // Null data is stored as an empty string.
        _emulatedData = emulatedData ?? string.Empty;
        try
        {
            if (!_isHooked)
            {
                InputManager.Current.PreProcessInput += OnPreProcessInput;
                _isHooked = true;
            }
        }
        catch
        {
            // ignore hook failures
        }
    }
    string _emulatedData = string.Empty;

    /// <summary>
    /// Prevents a double subscription across repeated Init calls and a double removal in Dispose.
    /// </summary>
    private bool _isHooked = false;

    public void Dispose()
    {
        try
        {
            if (_isHooked)
            {
                InputManager.Current.PreProcessInput -= OnPreProcessInput;
                _isHooked = false;
            }
        }
        catch
        {
            // ignore
        }
    }
}
