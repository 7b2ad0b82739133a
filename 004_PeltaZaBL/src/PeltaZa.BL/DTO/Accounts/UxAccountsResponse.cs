/*
 * Returns a list of accounts plus warnings and errors over protobuf. None of the three lists has
 * an initializer, so each stays null until it is assigned or filled by deserialization.
 */
using ProtoBuf;
using System.Collections.Generic;
using PeltaZa.BL.Common;
using PeltaZa.BL.DTO.Common;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class UxAccountsResponse : IWarningsErrorsApiHubResponse
    {
        #region Public Properties

        [ProtoMember(1)]
        public IList<UxAccount> Accounts { get; set; }

        [ProtoMember(101)] public IList<UxResponseWarning> Warnings { get; set; }
        [ProtoMember(102)] public IList<UxResponseError> Errors { get; set; }

        #endregion
    }
}
