#pragma warning disable 1591, 0612, 3021, 8981, CS0086
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Protos.Accounts {

#region Static Descriptor and Extensions

/// <summary>
/// Static holder for the shared descriptor of these account messages. It has no constructor, so the
/// runtime runs the field initializer before the field is first read. If building the descriptor
/// throws, the runtime wraps that in a TypeInitializationException, and every later use of this
/// class fails too.
/// </summary>
public static class AccountReflection
{
    /// <summary>
    /// Returns the one cached descriptor instance, so callers all share the same object graph
    /// instead of rebuilding it. Reading it is what first triggers the field initializer below.
    /// </summary>
    public static pbr::FileDescriptor Descriptor => descriptor;

    /// <summary>
    /// FromGeneratedCode takes three inputs: the serialized descriptor bytes, the descriptors of
    /// the files it imports, and a tree of CLR type info. The dependency array must supply a built
    /// descriptor for each imported file; if one is missing or mismatched, building fails, which
    /// surfaces through the type initializer. In the outer GeneratedClrTypeInfo, the two nulls mean
    /// the file declares no top-level enums and no extensions. Each nested entry is matched by
    /// position to a message in the serialized descriptor. Within an entry, the property names pair
    /// in order with that message's fields. For example, the Account entry lists 18 names, from
    /// AccountId to AccountStatus, one per field. The four trailing nulls mean no oneofs, nested
    /// enums, extensions or nested messages. Reordering entries or names without changing the
    /// serialized bytes to match breaks that mapping.
    /// </summary>
    private static pbr::FileDescriptor descriptor = pbr::FileDescriptor.FromGeneratedCode(
        global::System.Convert.FromBase64String(
            "Cg1hY2NvdW50LnByb3RvGh9nb29nbGUvcHJvdG9idWYvdGltZXN0YW1wLnBy" +
            "b3RvGhNhY2NvdW50X2VudW1zLnByb3RvGgxjb21tb24ucHJvdG8aFWFkbWlz" +
            "c2lvbl9lbnVtcy5wcm90bxoYYm9va19rZWVwaW5nX2VudW1zLnByb3RvGg9j" +
            "YXNoX2Rlc2sucHJvdG8inAIKEUFjY291bnRJZGVudGlmaWVyEhsKE0FjY291" +
            "bnRJZGVudGlmaWVySWQYASABKAUSEQoJQWNjb3VudElkGAIgASgFEgwKBE5h" +
            "bWUYAyABKAkSFgoOSWRlbnRpZmllckRhdGEYBCABKAkSEQoJSXNEZWxldGVk" +
            "GAUgASgIEi8KC0NyZWF0ZWRUaW1lGAYgASgLMhouZ29vZ2xlLnByb3RvYnVm" +
            "LlRpbWVzdGFtcBIVCg1DcmVhdGVkVXNlcklkGAcgASgFEi8KC0RlbGV0ZWRU" +
            "aW1lGAggASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIVCg1EZWxl" +
            "dGVkVXNlcklkGAkgASgFEg4KBlJlYXNvbhgKIAEoCSK1BAoHQWNjb3VudBIR" +
            "CglBY2NvdW50SWQYASABKAUSEAoIQnJhbmNoSWQYAiABKAUSDgoGVXNlcklk" +
            "GAMgASgFEgwKBE5hbWUYBCABKAkSDwoHQmFsYW5jZRgFIAEoARIUCgxCb251" +
            "c0JhbGFuY2UYBiABKAESNwoTTGFzdFRyYW5zYWN0aW9uVGltZRgHIAEoCzIa" +
            "Lmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASNAoQTGFzdEFjdGl2aXR5VGlt" +
            "ZRgIIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXASDgoGSXNNYWlu" +
            "GAkgASgIEi8KC0NyZWF0ZWRUaW1lGAogASgLMhouZ29vZ2xlLnByb3RvYnVm" +
            "LlRpbWVzdGFtcBI0ChBMYXN0TW9kaWZpZWRUaW1lGAsgASgLMhouZ29vZ2xl" +
            "LnByb3RvYnVmLlRpbWVzdGFtcBIRCglJc0RlbGV0ZWQYDCABKAgSLgoSQWNj" +
            "b3VudElkZW50aWZpZXJzGA0gAygLMhIuQWNjb3VudElkZW50aWZpZXISEgoK" +
            "UGVyc29uTmFtZRgOIAEoCRITCgtQZXJzb25FbWFpbBgPIAEoCRITCgtQZXJz" +
            "b25QaG9uZRgQIAEoCRIuCgpEYXlPZkJpcnRoGBEgASgLMhouZ29vZ2xlLnBy" +
            "b3RvYnVmLlRpbWVzdGFtcBIpCg1BY2NvdW50U3RhdHVzGBIgASgOMhIuRW51" +
            "bUFjY291bnRTdGF0dXMipQEKFEFjY291bnRJbmZvc1Jlc3BvbnNlEiIKDEFj" +
            "Y291bnRJbmZvcxgBIAMoCzIMLkFjY291bnRJbmZvEg8KB0JhbGFuY2UYAiAB" +
            "KAESFAoMQm9udXNCYWxhbmNlGAMgASgBEiIKCFdhcm5pbmdzGGUgAygLMhAu" +
            "UmVzcG9uc2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNlRXJy" +
            "b3Ii+gEKC0FjY291bnRJbmZvEhEKCUFjY291bnRJZBgBIAEoBRIMCgROYW1l" +
            "GAIgASgJEjcKE0xhc3RUcmFuc2FjdGlvblRpbWUYAyABKAsyGi5nb29nbGUu" +
            "cHJvdG9idWYuVGltZXN0YW1wEjQKEExhc3RBY3Rpdml0eVRpbWUYBCABKAsy" +
            "Gi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEg4KBklzTWFpbhgFIAEoCBIv" +
            "CgtDcmVhdGVkVGltZRgGIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3Rh" +
            "bXASGgoSQWNjb3VudElkZW50aWZpZXJzGAcgAygJIjsKGFVwZGF0ZUFjY291" +
            "bnROYW1lUmVxdWVzdBIRCglBY2NvdW50SWQYASABKAUSDAoETmFtZRgCIAEo" +
            "CSI4ChhBZGRpdGlvbmFsQWNjb3VudFJlcXVlc3QSDgoGVXNlcklkGAEgASgF" +
            "EgwKBE5hbWUYAiABKAkicgoQQWNjb3VudHNSZXNwb25zZRIaCghBY2NvdW50" +
            "cxgBIAMoCzIILkFjY291bnQSIgoIV2FybmluZ3MYZSADKAsyEC5SZXNwb25z" +
            "ZVdhcm5pbmcSHgoGRXJyb3JzGGYgAygLMg4uUmVzcG9uc2VFcnJvciJXCh5D" +
            "cmVhdGVBY2NvdW50SWRlbnRpZmllclJlcXVlc3QSEQoJQWNjb3VudElkGAEg" +
            "ASgFEhIKCklkZW50aWZpZXIYAiABKAkSDgoGUmVhc29uGAMgASgJIrgDChNB" +
            "Y2NvdW50U3Vic2NyaXB0aW9uEh0KFUFjY291bnRTdWJzY3JpcHRpb25JZBgB" +
            "IAEoBRIRCglBY2NvdW50SWQYAiABKAUSDgoGUmF0ZUlkGAMgASgFEhAKCFJh" +
            "dGVOYW1lGAQgASgJEjAKDFB1cmNoYXNlVGltZRgFIAEoCzIaLmdvb2dsZS5w" +
            "cm90b2J1Zi5UaW1lc3RhbXASMgoOQWN0aXZhdGlvblRpbWUYBiABKAsyGi5n" +
            "b29nbGUucHJvdG9idWYuVGltZXN0YW1wEi4KCkV4cGlyeVRpbWUYByABKAsy" +
            "Gi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEhAKCElzQ2xvc2VkGAggASgI" +
            "EhEKCUlzRXhwaXJlZBgJIAEoCBI/ChJDYW5jZWxsYXRpb25SZWFzb24YCiAB" +
            "KA4yIy5FbnVtU3Vic2NyaXB0aW9uQ2FuY2VsbGF0aW9uUmVhc29uEj4KGkFj" +
            "Y291bnRTdWJzY3JpcHRpb25EZXRhaWxzGAsgAygLMhouQWNjb3VudFN1YnNj" +
            "cmlwdGlvbkRldGFpbBIRCglDc3ZSZXBvcnQYDCABKAki9QIKGUFjY291bnRT" +
            "dWJzY3JpcHRpb25EZXRhaWwSIwobQWNjb3VudFN1YnNjcmlwdGlvbkRldGFp" +
            "bElkGAEgASgFEh0KFUFjY291bnRTdWJzY3JpcHRpb25JZBgCIAEoBRIRCglB" +
            "Y2NvdW50SWQYAyABKAUSFAoMUmF0ZURldGFpbElkGAQgASgFEhUKDUluaXRp" +
            "YWxBbW91bnQYBSABKAUSFgoOVXRpbGl6ZWRBbW91bnQYBiABKAUSIQoJVmlz" +
            "aXRUeXBlGAcgASgOMg4uRW51bVZpc2l0VHlwZRI3ChNMYXN0VXRpbGl6YXRp" +
            "b25UaW1lGAggASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBISCgpT" +
            "b3VyY2VOYW1lGAkgASgJEg4KBklzUmVudBgKIAEoCBI8ChlBY2NvdW50U3Vi" +
            "c2NyaXB0aW9uRXZlbnRzGAsgAygLMhkuQWNjb3VudFN1YnNjcmlwdGlvbkV2" +
            "ZW50IvUBChhBY2NvdW50U3Vic2NyaXB0aW9uRXZlbnQSIgoaQWNjb3VudFN1" +
            "YnNjcmlwdGlvbkV2ZW50SWQYASABKAUSIwobQWNjb3VudFN1YnNjcmlwdGlv" +
            "bkRldGFpbElkGAIgASgFEhEKCUFjY291bnRJZBgDIAEoBRI1ChFBY3Rpdml0" +
            "eVN0YXJ0VGltZRgEIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAS" +
            "MwoPQWN0aXZpdHlFbmRUaW1lGAUgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRp" +
            "bWVzdGFtcBIRCglBc3NldE5hbWUYBiABKAki1wEKFkFjY291bnRBY3Rpdml0" +
            "eVJlcXVlc3QSEQoJQWNjb3VudElkGAEgASgFEiwKCEZyb21EYXRlGAIgASgL" +
            "MhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcBIqCgZUb0RhdGUYAyABKAsy" +
            "Gi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wEhYKDlRpbWVab25lT2Zmc2V0" +
            "GAQgASgFEhUKDUlzQ3N2UmVxdWlyZWQYBSABKAgSIQoLUGFnZVJlcXVlc3QY" +
            "ZCABKAsyDC5QYWdlUmVxdWVzdCJMChpBY2NvdW50U3Vic2NyaXB0aW9uUmVx" +
            "dWVzdBIWCg5TdWJzY3JpcHRpb25JZBgBIAEoBRIWCg5UaW1lWm9uZU9mZnNl" +
            "dBgDIAEoBSKLAQoZRGVsZXRlU3Vic2NyaXB0aW9uUmVxdWVzdBIWCg5TdWJz" +
            "Y3JpcHRpb25JZBgBIAEoBRI/ChJDYW5jZWxsYXRpb25SZWFzb24YAiABKA4y" +
            "Iy5FbnVtU3Vic2NyaXB0aW9uQ2FuY2VsbGF0aW9uUmVhc29uEhUKDVJlZnVu" +
            "ZEJhbGFuY2UYAyABKAgiuwEKHEFjY291bnRTdWJzY3JpcHRpb25zUmVzcG9u" +
            "c2USMgoUQWNjb3VudFN1YnNjcmlwdGlvbnMYASADKAsyFC5BY2NvdW50U3Vi" +
            "c2NyaXB0aW9uEiMKDFBhZ2VSZXNwb25zZRhkIAEoCzINLlBhZ2VSZXNwb25z" +
            "ZRIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIeCgZFcnJv" +
            "cnMYZiADKAsyDi5SZXNwb25zZUVycm9yIssBChtBY2NvdW50VHJhbnNhY3Rp" +
            "b25zUmVzcG9uc2USMAoTQWNjb3VudFRyYW5zYWN0aW9ucxgBIAMoCzITLkFj" +
            "Y291bnRUcmFuc2FjdGlvbhIRCglDc3ZSZXBvcnQYAiABKAkSIwoMUGFnZVJl" +
            "c3BvbnNlGGQgASgLMg0uUGFnZVJlc3BvbnNlEiIKCFdhcm5pbmdzGGUgAygL" +
            "MhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNl" +
            "RXJyb3IihAIKEkFjY291bnRUcmFuc2FjdGlvbhIcChRBY2NvdW50VHJhbnNh" +
            "Y3Rpb25JZBgBIAEoBRIdChVBY2NvdW50U3Vic2NyaXB0aW9uSWQYAiABKAUS" +
            "EAoIUmF0ZU5hbWUYAyABKAkSEgoKQ2FzaEFtb3VudBgEIAEoARITCgtCb251" +
            "c0Ftb3VudBgFIAEoARITCgtQYXltZW50VHlwZRgGIAEoCRIXCg9UcmFuc2Fj" +
            "dGlvblR5cGUYByABKAkSMwoPVHJhbnNhY3Rpb25UaW1lGAggASgLMhouZ29v" +
            "Z2xlLnByb3RvYnVmLlRpbWVzdGFtcBITCgtEZXNjcmlwdGlvbhgJIAEoCSKr" +
            "AQogUmVnaXN0ZXJTdWJzY3JpcHRpb25FdmVudFJlcXVlc3QSEQoJQWNjb3Vu" +
            "dElkGAEgASgFEhQKDFJhdGVEZXRhaWxJZBgCIAEoBRIjChtBY2NvdW50U3Vi" +
            "c2NyaXB0aW9uRGV0YWlsSWQYAyABKAUSOQoVU3Vic2NyaXB0aW9uRXZlbnRU" +
            "eXBlGAQgASgOMhouRW51bVN1YnNjcmlwdGlvbkV2ZW50VHlwZSKoAQoaUmVn" +
            "aXN0ZXJSZW50YWxFdmVudFJlcXVlc3QSEQoJQWNjb3VudElkGAEgASgFEjwK" +
            "GVJlbnRhbEtpdHNGb3JSZWdpc3RyYXRpb24YAiADKAsyGS5SZW50YWxLaXRG" +
            "b3JSZWdpc3RyYXRpb24SOQoVU3Vic2NyaXB0aW9uRXZlbnRUeXBlGAMgASgO" +
            "MhouRW51bVN1YnNjcmlwdGlvbkV2ZW50VHlwZSKWAQoYUmVudGFsS2l0Rm9y" +
            "UmVnaXN0cmF0aW9uEhQKDFJhdGVEZXRhaWxJZBgBIAEoBRIjChtBY2NvdW50" +
            "U3Vic2NyaXB0aW9uRGV0YWlsSWQYAiABKAUSEwoLUmVudGFsS2l0SWQYAyAB" +
            "KAUSKgoQUmVudGFsQXNzZXRJbmZvcxgEIAMoCzIQLlJlbnRhbEFzc2V0SW5m" +
            "byIyCh1BY2NvdW50UmVudFNlcnZpY2VJbmZvUmVxdWVzdBIRCglBY2NvdW50" +
            "SWQYASABKAUiiAEKFkFjY291bnRSZW50U2VydmljZUluZm8SEQoJQWNjb3Vu" +
            "dElkGAEgASgFEiUKDUF2YWlsYWJsZVJlbnQYAiABKAsyDi5BdmFpbGFibGVS" +
            "ZW50EjQKFUlzc3VlZFJlbnRhbElLaXRJbmZvcxgDIAMoCzIVLklzc3VlZFJl" +
            "bnRhbElLaXRJbmZvIncKDUF2YWlsYWJsZVJlbnQSLgoUQXZhaWxhYmxlUmVu" +
            "dEJ5UmF0ZXMYASADKAsyEC5BdmFpbGFibGVSZW50QnkSNgocQXZhaWxhYmxl" +
            "UmVudEJ5U3Vic2NyaXB0aW9ucxgCIAMoCzIQLkF2YWlsYWJsZVJlbnRCeSJp" +
            "Cg9BdmFpbGFibGVSZW50QnkSCgoCSWQYASABKAUSEAoIRGV0YWlsSWQYAiAB" +
            "KAUSEAoIUmF0ZU5hbWUYAyABKAkSJgoOUmVudGFsS2l0SW5mb3MYBCADKAsy" +
            "Di5SZW50YWxLaXRJbmZvIm4KFElzc3VlZFJlbnRhbElLaXRJbmZvEhEKCUFj" +
            "Y291bnRJZBgBIAEoBRIcChRTdWJzY3JpcHRpb25EZXRhaWxJZBgCIAEoBRIl" +
            "Cg1SZW50YWxLaXRJbmZvGAMgASgLMg4uUmVudGFsS2l0SW5mbyJnCg1SZW50" +
            "YWxLaXRJbmZvEhMKC1JlbnRhbEtpdElkGAEgASgFEhUKDVJlbnRhbEtpdE5h" +
            "bWUYAiABKAkSKgoQUmVudGFsQXNzZXRJbmZvcxgDIAMoCzIQLlJlbnRhbEFz" +
            "c2V0SW5mbyJlCg9SZW50YWxBc3NldEluZm8SDwoHQXNzZXRJZBgBIAEoBRIU" +
            "CgxBc3NldEdyb3VwSWQYAiABKAUSEQoJQXNzZXROYW1lGAMgASgJEhgKEEFz" +
            "c2V0SWRlbnRpZmllcnMYBCADKAkilgEKF0FjY291bnRSZW50SW5mb1Jlc3Bv" +
            "bnNlEjcKFkFjY291bnRSZW50U2VydmljZUluZm8YASABKAsyFy5BY2NvdW50" +
            "UmVudFNlcnZpY2VJbmZvEiIKCFdhcm5pbmdzGGUgAygLMhAuUmVzcG9uc2VX" +
            "YXJuaW5nEh4KBkVycm9ycxhmIAMoCzIOLlJlc3BvbnNlRXJyb3IiUAobQWRq" +
            "dXN0QWNjb3VudEJhbGFuY2VSZXF1ZXN0EhEKCUFjY291bnRJZBgBIAEoBRIO" +
            "CgZBbW91bnQYAiABKAESDgoGUmVhc29uGAMgASgJIkMKHlJlY29uY2lsZUFj" +
            "Y291bnRCYWxhbmNlUmVxdWVzdBIRCglBY2NvdW50SWQYASABKAUSDgoGUmVh" +
            "c29uGAMgASgJIksKHkluaXRpYXRlRXh0ZXJuYWxQYXltZW50UmVxdWVzdBIp" +
            "Cg9FeHRlcm5hbFBheW1lbnQYASABKAsyEC5FeHRlcm5hbFBheW1lbnQipgIK" +
            "H0luaXRpYXRlRXh0ZXJuYWxQYXltZW50UmVzcG9uc2USEQoJQWNjb3VudElk" +
            "GAEgASgFEhoKEkluaXRpYXRlZFBheW1lbnRJZBgCIAEoBRIbChNQcmVwYXJl" +
            "ZFBheW1lbnREYXRhGAMgASgJEhkKEVByZXBhcmVkU2lnbmF0dXJlGAQgASgJ" +
            "Ei0KD1BheW1lbnRQcm92aWRlchgFIAEoDjIULkVudW1QYXltZW50UHJvdmlk" +
            "ZXISKQoNUGF5bWVudFN0YXR1cxgGIAEoDjISLkVudW1QYXltZW50U3RhdHVz" +
            "EiIKCFdhcm5pbmdzGGUgAygLMhAuUmVzcG9uc2VXYXJuaW5nEh4KBkVycm9y" +
            "cxhmIAMoCzIOLlJlc3BvbnNlRXJyb3IivAIKFVBheW1lbnRTdGF0dXNSZXNw" +
            "b25zZRIRCglBY2NvdW50SWQYASABKAUSGgoSSW5pdGlhdGVkUGF5bWVudElk" +
            "GAIgASgFEikKDVBheW1lbnRTdGF0dXMYAyABKA4yEi5FbnVtUGF5bWVudFN0" +
            "YXR1cxI1ChNGaXNjYWxpemF0aW9uU3RhdHVzGAQgASgOMhguRW51bUZpc2Nh" +
            "bGl6YXRpb25TdGF0dXMSHgoWRmlzY2FsUmVjZWlwdEF2YWlsYWJsZRgFIAEo" +
            "CBIYChBGaXNjYWxSZWNlaXB0VXJsGAYgASgJEhQKDEZpc2NhbFRheFVybBgH" +
            "IAEoCRIiCghXYXJuaW5ncxhlIAMoCzIQLlJlc3BvbnNlV2FybmluZxIeCgZF" +
            "cnJvcnMYZiADKAsyDi5SZXNwb25zZUVycm9yIq8BChVGaXNjYWxSZWNlaXB0" +
            "UmVzcG9uc2USGgoSSW5pdGlhdGVkUGF5bWVudElkGAEgASgFEg8KB0NvbnRl" +
            "bnQYAiABKAwSEwoLQ29udGVudFR5cGUYAyABKAkSEAoIRmlsZU5hbWUYBCAB" +
            "KAkSIgoIV2FybmluZ3MYZSADKAsyEC5SZXNwb25zZVdhcm5pbmcSHgoGRXJy" +
            "b3JzGGYgAygLMg4uUmVzcG9uc2VFcnJvciKQAQoeUGVuZGluZ0V4dGVybmFs" +
            "UGF5bWVudFJlc3BvbnNlEioKEEV4dGVybmFsUGF5bWVudHMYASADKAsyEC5F" +
            "eHRlcm5hbFBheW1lbnQSIgoIV2FybmluZ3MYZSADKAsyEC5SZXNwb25zZVdh" +
            "cm5pbmcSHgoGRXJyb3JzGGYgAygLMg4uUmVzcG9uc2VFcnJvciI4ChVMaXFQ" +
            "YXlDYWxsYmFja1JlcXVlc3QSEQoJc2lnbmF0dXJlGAEgASgJEgwKBGRhdGEY" +
            "AiABKAkiVQoVQ29uZmlybUFjY291bnRSZXF1ZXN0EhEKCUFjY291bnRJZBgB" +
            "IAEoBRIYChBPdHBSZXF1ZXN0SW5mb0lkGAIgASgFEg8KB090cENvZGUYAyAB" +
            "KAkibwoWQ29uZmlybUFjY291bnRSZXNwb25zZRIRCglJc1N1Y2Nlc3MYASAB" +
            "KAgSIgoIV2FybmluZ3MYZSADKAsyEC5SZXNwb25zZVdhcm5pbmcSHgoGRXJy" +
            "b3JzGGYgAygLMg4uUmVzcG9uc2VFcnJvciIkChRBQmFua0NhbGxiYWNrUmVx" +
            "dWVzdBIMCgRkYXRhGAEgASgJQhqqAhdMQi5MaWJzLlByb3Rvcy5BY2NvdW50" +
            "c2IGcHJvdG8z"),
        new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::BRIRAREN.Libs.Accounts.AccountEnumsReflection.Descriptor, global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor, global::BRIRAREN.Libs.Admission.AdmissionEnumsReflection.Descriptor, global::BRIRAREN.Libs.BookKeeping.BookKeepingEnumsReflection.Descriptor, global::BRIRAREN.Libs.Protos.BookKeeping.CashDeskReflection.Descriptor },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountIdentifier), global::BRIRAREN.Libs.Protos.Accounts.AccountIdentifier.Parser, new[]{ "AccountIdentifierId", "AccountId", "Name", "IdentifierData", "IsDeleted", "CreatedTime", "CreatedUserId", "DeletedTime", "DeletedUserId", "Reason" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.Account), global::BRIRAREN.Libs.Protos.Accounts.Account.Parser, new[]{ "AccountId", "BranchId", "UserId", "Name", "Balance", "BonusBalance", "LastTransactionTime", "LastActivityTime", "IsMain", "CreatedTime", "LastModifiedTime", "IsDeleted", "AccountIdentifiers", "PersonName", "PersonEmail", "PersonPhone", "DayOfBirth", "AccountStatus" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse), global::BRIRAREN.Libs.Protos.Accounts.AccountInfosResponse.Parser, new[]{ "AccountInfos", "Balance", "BonusBalance", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountInfo), global::BRIRAREN.Libs.Protos.Accounts.AccountInfo.Parser, new[]{ "AccountId", "Name", "LastTransactionTime", "LastActivityTime", "IsMain", "CreatedTime", "AccountIdentifiers" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest), global::BRIRAREN.Libs.Protos.Accounts.UpdateAccountNameRequest.Parser, new[]{ "AccountId", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest), global::BRIRAREN.Libs.Protos.Accounts.AdditionalAccountRequest.Parser, new[]{ "UserId", "Name" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse), global::BRIRAREN.Libs.Protos.Accounts.AccountsResponse.Parser, new[]{ "Accounts", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest), global::BRIRAREN.Libs.Protos.Accounts.CreateAccountIdentifierRequest.Parser, new[]{ "AccountId", "Identifier", "Reason" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscription), global::BRIRAREN.Libs.Protos.Accounts.AccountSubscription.Parser, new[]{ "AccountSubscriptionId", "AccountId", "RateId", "RateName", "PurchaseTime", "ActivationTime", "ExpiryTime", "IsClosed", "IsExpired", "CancellationReason", "AccountSubscriptionDetails", "CsvReport" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionDetail), global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionDetail.Parser, new[]{ "AccountSubscriptionDetailId", "AccountSubscriptionId", "AccountId", "RateDetailId", "InitialAmount", "UtilizedAmount", "VisitType", "LastUtilizationTime", "SourceName", "IsRent", "AccountSubscriptionEvents" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionEvent), global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionEvent.Parser, new[]{ "AccountSubscriptionEventId", "AccountSubscriptionDetailId", "AccountId", "ActivityStartTime", "ActivityEndTime", "AssetName" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest), global::BRIRAREN.Libs.Protos.Accounts.AccountActivityRequest.Parser, new[]{ "AccountId", "FromDate", "ToDate", "TimeZoneOffset", "IsCsvRequired", "PageRequest" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest), global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionRequest.Parser, new[]{ "SubscriptionId", "TimeZoneOffset" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest), global::BRIRAREN.Libs.Protos.Accounts.DeleteSubscriptionRequest.Parser, new[]{ "SubscriptionId", "CancellationReason", "RefundBalance" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse), global::BRIRAREN.Libs.Protos.Accounts.AccountSubscriptionsResponse.Parser, new[]{ "AccountSubscriptions", "PageResponse", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse), global::BRIRAREN.Libs.Protos.Accounts.AccountTransactionsResponse.Parser, new[]{ "AccountTransactions", "CsvReport", "PageResponse", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountTransaction), global::BRIRAREN.Libs.Protos.Accounts.AccountTransaction.Parser, new[]{ "AccountTransactionId", "AccountSubscriptionId", "RateName", "CashAmount", "BonusAmount", "PaymentType", "TransactionType", "TransactionTime", "Description" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest), global::BRIRAREN.Libs.Protos.Accounts.RegisterSubscriptionEventRequest.Parser, new[]{ "AccountId", "RateDetailId", "AccountSubscriptionDetailId", "SubscriptionEventType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest), global::BRIRAREN.Libs.Protos.Accounts.RegisterRentalEventRequest.Parser, new[]{ "AccountId", "RentalKitsForRegistration", "SubscriptionEventType" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.RentalKitForRegistration), global::BRIRAREN.Libs.Protos.Accounts.RentalKitForRegistration.Parser, new[]{ "RateDetailId", "AccountSubscriptionDetailId", "RentalKitId", "RentalAssetInfos" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest), global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfoRequest.Parser, new[]{ "AccountId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfo), global::BRIRAREN.Libs.Protos.Accounts.AccountRentServiceInfo.Parser, new[]{ "AccountId", "AvailableRent", "IssuedRentalIKitInfos" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AvailableRent), global::BRIRAREN.Libs.Protos.Accounts.AvailableRent.Parser, new[]{ "AvailableRentByRates", "AvailableRentBySubscriptions" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AvailableRentBy), global::BRIRAREN.Libs.Protos.Accounts.AvailableRentBy.Parser, new[]{ "Id", "DetailId", "RateName", "RentalKitInfos" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.IssuedRentalIKitInfo), global::BRIRAREN.Libs.Protos.Accounts.IssuedRentalIKitInfo.Parser, new[]{ "AccountId", "SubscriptionDetailId", "RentalKitInfo" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.RentalKitInfo), global::BRIRAREN.Libs.Protos.Accounts.RentalKitInfo.Parser, new[]{ "RentalKitId", "RentalKitName", "RentalAssetInfos" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.RentalAssetInfo), global::BRIRAREN.Libs.Protos.Accounts.RentalAssetInfo.Parser, new[]{ "AssetId", "AssetGroupId", "AssetName", "AssetIdentifiers" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse), global::BRIRAREN.Libs.Protos.Accounts.AccountRentInfoResponse.Parser, new[]{ "AccountRentServiceInfo", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest), global::BRIRAREN.Libs.Protos.Accounts.AdjustAccountBalanceRequest.Parser, new[]{ "AccountId", "Amount", "Reason" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest), global::BRIRAREN.Libs.Protos.Accounts.ReconcileAccountBalanceRequest.Parser, new[]{ "AccountId", "Reason" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest), global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentRequest.Parser, new[]{ "ExternalPayment" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse), global::BRIRAREN.Libs.Protos.Accounts.InitiateExternalPaymentResponse.Parser, new[]{ "AccountId", "InitiatedPaymentId", "PreparedPaymentData", "PreparedSignature", "PaymentProvider", "PaymentStatus", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse), global::BRIRAREN.Libs.Protos.Accounts.PaymentStatusResponse.Parser, new[]{ "AccountId", "InitiatedPaymentId", "PaymentStatus", "FiscalizationStatus", "FiscalReceiptAvailable", "FiscalReceiptUrl", "FiscalTaxUrl", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse), global::BRIRAREN.Libs.Protos.Accounts.FiscalReceiptResponse.Parser, new[]{ "InitiatedPaymentId", "Content", "ContentType", "FileName", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse), global::BRIRAREN.Libs.Protos.Accounts.PendingExternalPaymentResponse.Parser, new[]{ "ExternalPayments", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.LiqPayCallbackRequest), global::BRIRAREN.Libs.Protos.Accounts.LiqPayCallbackRequest.Parser, new[]{ "Signature", "Data" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest), global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountRequest.Parser, new[]{ "AccountId", "OtpRequestInfoId", "OtpCode" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse), global::BRIRAREN.Libs.Protos.Accounts.ConfirmAccountResponse.Parser, new[]{ "IsSuccess", "Warnings", "Errors" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::BRIRAREN.Libs.Protos.Accounts.ABankCallbackRequest), global::BRIRAREN.Libs.Protos.Accounts.ABankCallbackRequest.Parser, new[]{ "Data" }, null, null, null, null)
        }));
}

#endregion

}

#endregion Designer generated code
