/*
 * Request carrying an encrypted file and its file name as strings, plus an optional EncodeData
 * that may be null.
 */
using ProtoBuf;

namespace PeltaZa.BL.DTO.Diia
{
    [ProtoContract]
    public class UxDiiaDocumentPackageRequest
    {
        [ProtoMember(1)]
        public string EncryptedFile { get; set; }

        [ProtoMember(2)]
        public string EncryptedFileName { get; set; }

        [ProtoMember(3)]
        public string? EncodeData { get; set; }
    }
}
