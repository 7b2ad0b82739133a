/*
 * Builds the byte frames of the SSI serial protocol: a three-byte start marker (STX, protocol id,
 * version), a two-byte big-endian payload length, the UTF-8 JSON payload, and a one-byte XOR
 * checksum computed over the payload only.
 */
namespace MELNOTIX.Libs.SsiPosConnector;

public static class SsiFrame
{
    public const byte StxByte = 0x02;
    public const byte ProtocolId = 0x66;

    public const byte ProtocolVersion = 0x01;

    public const int MaxDataLength = 0xFFFF;

    public static ReadOnlySpan<byte> Stx => _stx;

    private static readonly byte[] _stx = [StxByte, ProtocolId, ProtocolVersion];

    public static byte CalculateLrc(ReadOnlySpan<byte> data)
    {
        byte lrc = 0x00;
        foreach (byte b in data) lrc ^= b;

        return lrc;
    }

    public static byte[] Encode(string json)
    {
        ArgumentNullException.ThrowIfNull(json);

        byte[] data = System.Text.Encoding.UTF8.GetBytes(json);
        // The length must fit in the two length bytes, so payloads over 65535 bytes are rejected
        // before any frame is built.
        if (data.Length > MaxDataLength) throw new ArgumentException("SSI message is too long.", nameof(json));

        // Frame size is 3 marker bytes + 2 length bytes + payload + 1 LRC byte, so a 10-byte
        // payload gives a 16-byte frame with the length bytes 0x00 0x0A.
        byte[] frame = new byte[_stx.Length + 2 + data.Length + 1];
        _stx.CopyTo(frame, 0);

        frame[3] = (byte)(data.Length >> 8);
        frame[4] = (byte)(data.Length & 0xFF);

        data.CopyTo(frame, 5);
        frame[^1] = CalculateLrc(data);

        return frame;
    }
}
