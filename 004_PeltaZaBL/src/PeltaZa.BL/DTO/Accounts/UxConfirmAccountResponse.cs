/*
 * Result of an account confirmation: a success flag plus warning and error lists that start empty.
 * It declares these as concrete List types and does not implement IWarningsErrorsApiHubResponse.
 */
using ProtoBuf;
using System.Collections.Generic;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class UxConfirmAccountResponse
    {
        [ProtoMember(1)]
        public bool IsSuccess { get; set; }

        [ProtoMember(101)]
        public List<UxResponseWarning> Warnings { get; set; } = [];

        [ProtoMember(102)]
        public List<UxResponseError> Errors { get; set; } = [];
    }
}
