/*
 * Reassembles SSI frames from serial chunks that may split a frame or hold several. Append adds
 * bytes to a growing buffer. TryRead looks for the start marker and waits until the declared
 * length has fully arrived. It then removes the frame and returns its UTF-8 payload if the XOR
 * checksum matches; otherwise it counts the frame in LrcErrors and goes on to the next one.
 */
namespace MELNOTIX.Libs.SsiPosConnector;

public sealed class SsiFrameParser
{
    private readonly List<byte> _buffer = [];

    public int LrcErrors { get; private set; }

    public void Append(ReadOnlySpan<byte> bytes)
    {
        foreach (byte b in bytes)
            _buffer.Add(b);
    }

    public bool TryRead(out string json)
    {
        json = string.Empty;

        while (true)
        {
            int stx = FindStx();
            if (stx < 0)
            {
                // When no marker is found, only the last two bytes are kept, because they may be
                // the beginning of a marker split across two chunks.
                if (_buffer.Count > SsiFrame.Stx.Length - 1)
                    _buffer.RemoveRange(0, _buffer.Count - (SsiFrame.Stx.Length - 1));
                return false;
            }

            if (stx > 0) _buffer.RemoveRange(0, stx);

            // The marker and both length bytes must be present before the length can be read.
            if (_buffer.Count < SsiFrame.Stx.Length + 2) return false;

            int length = (_buffer[3] << 8) | _buffer[4];
            int frameLength = SsiFrame.Stx.Length + 2 + length + 1;
            if (_buffer.Count < frameLength) return false;

            byte[] data = [.. _buffer.GetRange(SsiFrame.Stx.Length + 2, length)];
            byte lrc = _buffer[SsiFrame.Stx.Length + 2 + length];
            _buffer.RemoveRange(0, frameLength);

            if (SsiFrame.CalculateLrc(data) == lrc)
            {
                json = System.Text.Encoding.UTF8.GetString(data);
                return true;
            }

            // The bad frame has already been removed, so the loop searches the rest of the buffer.
            LrcErrors++;
        }
    }

    public void Clear()
    {
        _buffer.Clear();
    }

    private int FindStx()
    {
        for (int i = 0; i + SsiFrame.Stx.Length <= _buffer.Count; i++)
        {
            bool match = true;
            for (int j = 0; j < SsiFrame.Stx.Length; j++)
                if (_buffer[i + j] != SsiFrame.Stx[j])
                {
                    match = false;
                    break;
                }

            if (match) return i;
        }

        return -1;
    }
}
