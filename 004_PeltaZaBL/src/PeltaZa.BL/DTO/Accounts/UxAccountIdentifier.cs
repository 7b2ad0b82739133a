/*
 * One identifier attached to an account, sent over protobuf, with its data string, a name, a
 * reason, and who created or deleted it and when. UxAccount lists these in AccountIdentifiers.
 */
using ProtoBuf;
using System;

namespace PeltaZa.BL.DTO.Accounts
{
    [ProtoContract]
    public class UxAccountIdentifier
    {
        [ProtoMember(1)]
        public int AccountIdentifierId { get; set; }

        [ProtoMember(2)]
        public int AccountId { get; set; }


        [ProtoMember(3)]
        public string? Name { get; set; }

        [ProtoMember(4)]
        public string? IdentifierData { get; set; }

        /// <summary>
        /// When true, UxAccount.HasCard skips this entry.
        /// </summary>
        [ProtoMember(5)]
        public bool IsDeleted { get; set; }

        [ProtoMember(6)]
        public DateTime CreatedTime { get; set; }

        [ProtoMember(7)]
        public int CreatedUserId { get; set; }

        /// <summary>
        /// Non-nullable, so an identifier whose deletion time was never set carries
        /// DateTime.MinValue.
        /// </summary>
        [ProtoMember(8)]
        public DateTime DeletedTime { get; set; }

        [ProtoMember(9)]
        public int DeletedUserId { get; set; }

        [ProtoMember(10)]
        public string Reason { get; set; }
    }
}
