/*
 * Builds the protobuf reflection descriptor for search_enums.proto once per process and exposes it
 * through a read-only property. The static constructor joins an embedded base64 text, decodes it
 * to bytes and passes them to FileDescriptor.FromGeneratedCode together with seven enum CLR types.
 * The result is stored in a private static field that the Descriptor getter returns. No call order
 * is needed by callers, because the runtime runs the static constructor before the first access to
 * Descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Common.Protos {

  /// <summary>Holder for reflection information generated from search_enums.proto</summary>
  public static class SearchEnumsReflection {
    #region Descriptor
    /// <summary>File descriptor for search_enums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the cached field directly with no lazy check; the static constructor has already
      // assigned it by the time this getter can run.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor, so every read through Descriptor sees the same
    /// FileDescriptor instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs a static constructor at most once per type. If it throws, each later use of
    /// SearchEnumsReflection fails with a TypeInitializationException rather than retrying.
    /// </summary>
    static SearchEnumsReflection() {
      // The fragments are concatenated before decoding, so the base64 text is only valid as a
      // whole. A malformed fragment makes FromBase64String throw a FormatException, which ends
      // type initialization.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJzZWFyY2hfZW51bXMucHJvdG8qywMKDkVudW1TZWFyY2hUeXBlEhwKGEVu",
            "dW1TZWFyY2hUeXBlX1VuZGVmaW5lZBAAEiAKHEVudW1TZWFyY2hUeXBlX01h",
            "bnVmYWN0dXJlcnMQARIcChhFbnVtU2VhcmNoVHlwZV9TdXBwbGllcnMQAhIZ",
            "ChVFbnVtU2VhcmNoVHlwZV9Bc3NldHMQAxIeChpFbnVtU2VhcmNoVHlwZV9B",
            "c3NldEdyb3VwcxAEEh0KGUVudW1TZWFyY2hUeXBlX1JlbnRhbEtpdHMQBRIY",
            "ChRFbnVtU2VhcmNoVHlwZV9Vc2VycxAGEhkKFUVudW1TZWFyY2hUeXBlX1Zl",
            "bnVlcxAHEhsKF0VudW1TZWFyY2hUeXBlX0hvbGlkYXlzEAgSGAoURW51bVNl",
            "YXJjaFR5cGVfUmF0ZXMQCRIdChlFbnVtU2VhcmNoVHlwZV9SYXRlR3JvdXBz",
            "EAoSHAoYRW51bVNlYXJjaFR5cGVfQ29tcGFuaWVzEAsSHAoYRW51bVNlYXJj",
            "aFR5cGVfQ2FzaERlc2tzEAwSGwoXZW51bVNlYXJjaFR5cGVfQWNjb3VudHMQ",
            "DRIdChllbnVtU2VhcmNoVHlwZV9UdXJuc3RpbGVzEA4qkgEKGUVudW1TZWFy",
            "Y2hTZXJ2aWNlUmVzcG9uc2USJwojRW51bVNlYXJjaFNlcnZpY2VSZXNwb25z",
            "ZV9VbmRlZmluZWQQABIlCiFFbnVtU2VhcmNoU2VydmljZVJlc3BvbnNlX1N1",
            "Y2Nlc3MQARIlCiFFbnVtU2VhcmNoU2VydmljZVJlc3BvbnNlX0ZhaWx1cmUQ",
            "AiprChFFbnVtU29ydERpcmVjdGlvbhIfChtFbnVtU29ydERpcmVjdGlvbl9V",
            "bmRlZmluZWQQABIZChVFbnVtU29ydERpcmVjdGlvbl9Bc2MQARIaChZFbnVt",
            "U29ydERpcmVjdGlvbl9EZXNjEAIq6wcKCUVudW1GaWVsZBIXChNFbnVtRmll",
            "bGRfVW5kZWZpbmVkEAASFQoRRW51bUZpZWxkX0Fzc2V0SWQQARIXChNFbnVt",
            "RmllbGRfQXNzZXROYW1lEAISGwoXRW51bUZpZWxkX0Fzc2V0QnJhbmNoSWQQ",
            "BRIaChZFbnVtRmllbGRfQXNzZXRHcm91cElkEAoSHAoYRW51bUZpZWxkX0Fz",
            "c2V0R3JvdXBOYW1lEAsSGwoXRW51bUZpZWxkX1JlbnRhbEtpdE5hbWUQFBIc",
            "ChhFbnVtRmllbGRfTWFudWZhY3R1cmVySWQQHhIeChpFbnVtRmllbGRfTWFu",
            "dWZhY3R1cmVyTmFtZRAfEhgKFEVudW1GaWVsZF9TdXBwbGllcklkECgSGgoW",
            "RW51bUZpZWxkX1N1cHBsaWVyTmFtZRApEhcKE0VudW1GaWVsZF9Ib2xpZGF5",
            "SWQQMhIZChVFbnVtRmllbGRfSG9saWRheU5hbWUQMxIVChFFbnVtRmllbGRf",
            "VmVudWVJZBA8EhcKE0VudW1GaWVsZF9WZW51ZU5hbWUQPRIUChBFbnVtRmll",
            "bGRfUmF0ZUlkEEYSFgoSRW51bUZpZWxkX1JhdGVOYW1lEEcSGQoVRW51bUZp",
            "ZWxkX1JhdGVHcm91cElkEFASGwoXRW51bUZpZWxkX1JhdGVHcm91cE5hbWUQ",
            "URIZChVFbnVtRmllbGRfQ29tcGFueU5hbWUQWhIaChZFbnVtRmllbGRfQ2Fz",
            "aERlc2tOYW1lEGQSIAocRW51bUZpZWxkX0Nhc2hEZXNrSXNBcmNoaXZlZBBl",
            "EhkKFUVudW1GaWVsZF9UdXJuc3RpbGVJZBBuEhsKF0VudW1GaWVsZF9UdXJu",
            "c3RpbGVOYW1lEG8SGQoURW51bUZpZWxkX0lkZW50aWZpZXIQyAESGQoURW51",
            "bUZpZWxkX1BlcnNvbk5hbWUQyQESGwoWRW51bUZpZWxkX0VtYWlsQWRkcmVz",
            "cxDKARIaChVFbnVtRmllbGRfUGhvbmVOdW1iZXIQywESFwoSRW51bUZpZWxk",
            "X1BlcnNvbklkEJMDEhUKEEVudW1GaWVsZF9Vc2VySWQQ9QMSFwoSRW51bUZp",
            "ZWxkX1VzZXJOYW1lEPYDEhgKE0VudW1GaWVsZF9Vc2VyRW1haWwQ9wMSFwoS",
            "RW51bUZpZWxkX1VzZXJUeXBlEPgDEhgKE0VudW1GaWVsZF9Jc0Jsb2NrZWQQ",
            "+QMSGQoURW51bUZpZWxkX0lzRW1wbG95ZWUQ+gMSGwoWRW51bUZpZWxkX1Vz",
            "ZXJCcmFuY2hJZBD7AxIVChBFbnVtRmllbGRfQ3VzdG9tEIQHKo0DCgxFbnVt",
            "T3BlcmF0b3ISGgoWRW51bU9wZXJhdG9yX1VuZGVmaW5lZBAAEhYKEkVudW1P",
            "cGVyYXRvcl9FcXVhbBABEhkKFUVudW1PcGVyYXRvcl9Ob3RFcXVhbBACEhwK",
            "GEVudW1PcGVyYXRvcl9HcmVhdGVyVGhhbhADEhkKFUVudW1PcGVyYXRvcl9M",
            "ZXNzVGhhbhAEEiMKH0VudW1PcGVyYXRvcl9HcmVhdGVyVGhhbk9yRXF1YWwQ",
            "BRIgChxFbnVtT3BlcmF0b3JfTGVzc1RoYW5PckVxdWFsEAYSFQoRRW51bU9w",
            "ZXJhdG9yX0xpa2UQBxIYChRFbnVtT3BlcmF0b3JfTm90TGlrZRAIEhsKF0Vu",
            "dW1PcGVyYXRvcl9TdGFydHNXaXRoEAkSGQoVRW51bU9wZXJhdG9yX0VuZHNX",
            "aXRoEAoSEwoPRW51bU9wZXJhdG9yX0luEAsSFgoSRW51bU9wZXJhdG9yX05v",
            "dEluEAwSGAoURW51bU9wZXJhdG9yX0V4Y2x1ZGUQDSplChBFbnVtSm9pbk9w",
            "ZXJhdG9yEh4KGkVudW1Kb2luT3BlcmF0b3JfVW5kZWZpbmVkEAASGAoURW51",
            "bUpvaW5PcGVyYXRvcl9BbmQQARIXChNFbnVtSm9pbk9wZXJhdG9yX09yEAIq",
            "jwEKDUVudW1GaWVsZFR5cGUSGwoXRW51bUZpZWxkVHlwZV9VbmRlZmluZWQQ",
            "ABIYChRFbnVtRmllbGRUeXBlX1N0cmluZxABEhUKEUVudW1GaWVsZFR5cGVf",
            "SW50EAISGAoURW51bUZpZWxkVHlwZV9Eb3VibGUQAxIWChJFbnVtRmllbGRU",
            "eXBlX0RhdGUQBEIfqgIcTEIuTGlicy5Qcm90b3MuQ29tbW9uLlByb3Rvc2IG",
            "cHJvdG8z"));
      // The empty FileDescriptor array declares that this file depends on no other proto files.
      // The Type array has to stay in the same order as the enum declarations inside the decoded
      // descriptor, because FromGeneratedCode pairs them by position. For example, the first
      // descriptor enum binds to EnumSearchType and the seventh to EnumFieldType. The two null
      // arguments state that the file contributes no extensions and no message types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new global::System.Type[] {
            typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchType),
            typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumSearchServiceResponse),
            typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumSortDirection),
            typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumField),
            typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumOperator),
            typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumJoinOperator),
            typeof(global::BRIRAREN.Libs.Protos.Common.Protos.EnumFieldType),
          }, null, null));
    }
    #endregion
  }
}
#endregion Designer generated code
