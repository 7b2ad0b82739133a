/*
 * Protobuf response that carries only warnings and errors; both lists are null until assigned.
 */
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;
using ProtoBuf;

namespace PeltaZa.BL.DTO.Testing;

[ProtoContract]
public class UxTestErrorResponse: IWarningsErrorsApiHubResponse
{
    [ProtoMember(101)]
    public IList<UxResponseWarning> Warnings { get; set; }
    [ProtoMember(102)]
    public IList<UxResponseError> Errors { get; set; }
}
