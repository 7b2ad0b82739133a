/*
 * Builds, once per process, a protobuf file descriptor from serialized schema bytes embedded as
 * base64 text, and exposes it through a static Descriptor property. The static constructor decodes
 * the text and hands the bytes to FileDescriptor.FromGeneratedCode together with the descriptors
 * of four schemas it depends on, so that type references can be resolved across files. Reading
 * those dependency descriptors triggers their own static initialization first, so they are
 * complete before this descriptor is linked.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace BRIRAREN.Libs.Protos.Admissions {
  /// <summary>
  /// Holds no instance state; everything lives in the static descriptor field that the type
  /// initializer fills in.
  /// </summary>
  public static class AdmissionServiceReflection {

    /// <summary>
    /// Returns the descriptor built in the static constructor. The runtime runs that constructor
    /// before the first access, so a caller never reads the field before it is assigned.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned exactly once, in the static constructor, and never reassigned afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain. If decoding or linking throws, the runtime wraps the error
    /// in a TypeInitializationException, and every later use of this class fails the same way.
    /// </summary>
    static AdmissionServiceReflection() {
      // The literals are concatenated in order into one base64 text before decoding. Reordering,
      // dropping or editing any piece corrupts the serialized descriptor, so decoding or
      // descriptor parsing would fail at startup.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChdhZG1pc3Npb25fc2VydmljZS5wcm90bxocZ29vZ2xlL2FwaS9hbm5vdGF0",
            "aW9ucy5wcm90bxoMY29tbW9uLnByb3RvGg9hZG1pc3Npb24ucHJvdG8aG2dv",
            "b2dsZS9wcm90b2J1Zi9lbXB0eS5wcm90bzLVFgoQQWRtaXNzaW9uU2Vydmlj",
            "ZRJRCghHZXRWZW51ZRIQLkNvbW1vbklkUmVxdWVzdBoPLlZlbnVlc1Jlc3Bv",
            "bnNlIiKC0+STAhwSGi9hZG1pc3Npb24vdmVudWVzL2dldC97SWR9EkoKC01h",
            "bmFnZVZlbnVlEgYuVmVudWUaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIcgtPk",
            "kwIWGhEvYWRtaXNzaW9uL3ZlbnVlczoBKhJdCgxEZWxldGVWZW51ZXMSES5D",
            "b21tb25JZHNSZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiI4LT5JMC",
            "HSoYL2FkbWlzc2lvbi92ZW51ZXMvZGVsZXRlOgEqElcKC0dldEhvbGlkYXlz",
            "EhEuQ29tbW9uSWRzUmVxdWVzdBoRLkhvbGlkYXlzUmVzcG9uc2UiIoLT5JMC",
            "HCIXL2FkbWlzc2lvbi9ob2xpZGF5cy9nZXQ6ASoSUAoNTWFuYWdlSG9saWRh",
            "eRIILkhvbGlkYXkaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIegtPkkwIYGhMv",
            "YWRtaXNzaW9uL2hvbGlkYXlzOgEqEmEKDkRlbGV0ZUhvbGlkYXlzEhEuQ29t",
            "bW9uSWRzUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIiWC0+STAh8q",
            "Gi9hZG1pc3Npb24vaG9saWRheXMvZGVsZXRlOgEqEl4KDUdldFJhdGVHcm91",
            "cHMSES5Db21tb25JZHNSZXF1ZXN0GhMuUmF0ZUdyb3Vwc1Jlc3BvbnNlIiWC",
            "0+STAh8iGi9hZG1pc3Npb24vcmF0ZS1ncm91cHMvZ2V0OgEqElcKD01hbmFn",
            "ZVJhdGVHcm91cBIKLlJhdGVHcm91cBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNl",
            "IiGC0+STAhsaFi9hZG1pc3Npb24vcmF0ZS1ncm91cHM6ASoSZgoQRGVsZXRl",
            "UmF0ZUdyb3VwcxIRLkNvbW1vbklkc1JlcXVlc3QaFS5Db21tb25NYW5hZ2VS",
            "ZXNwb25zZSIogtPkkwIiKh0vYWRtaXNzaW9uL3JhdGUtZ3JvdXBzL2RlbGV0",
            "ZToBKhJJCgdHZXRSYXRlEhAuQ29tbW9uSWRSZXF1ZXN0Gg0uUmF0ZVJlc3Bv",
            "bnNlIh2C0+STAhcSFS9hZG1pc3Npb24vcmF0ZXMve0lkfRJYCg1HZXRBY3Rp",
            "dmVSYXRlEhYuZ29vZ2xlLnByb3RvYnVmLkVtcHR5Gg4uUmF0ZXNSZXNwb25z",
            "ZSIfgtPkkwIZEhcvYWRtaXNzaW9uL3JhdGVzL2FjdGl2ZRJHCgpNYW5hZ2VS",
            "YXRlEgUuUmF0ZRoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIhuC0+STAhUaEC9h",
            "ZG1pc3Npb24vcmF0ZXM6ASoSWwoKRGVsZXRlUmF0ZRIQLkNvbW1vbklkUmVx",
            "dWVzdBoVLkNvbW1vbk1hbmFnZVJlc3BvbnNlIiSC0+STAh4qHC9hZG1pc3Np",
            "b24vcmF0ZXMvZGVsZXRlL3tJZH0SYQoNR2V0UmF0ZURldGFpbBIQLkNvbW1v",
            "bklkUmVxdWVzdBoULlJhdGVEZXRhaWxzUmVzcG9uc2UiKILT5JMCIhIgL2Fk",
            "bWlzc2lvbi9yYXRlLWRldGFpbHMvZ2V0L3tJZH0SVwoIQ29weVJhdGUSEC5D",
            "b21tb25JZFJlcXVlc3QaFS5Db21tb25NYW5hZ2VSZXNwb25zZSIigtPkkwIc",
            "EhovYWRtaXNzaW9uL3JhdGVzL2NvcHkve0lkfRKAAQoTVXBkYXRlUmF0ZUZh",
            "dm91cml0ZRIULkNvbW1vbkFjdGlvblJlcXVlc3QaFS5Db21tb25NYW5hZ2VS",
            "ZXNwb25zZSI8gtPkkwI2EjQvYWRtaXNzaW9uL3JhdGVzL2Zhdm9yaXRlcy97",
            "SWR9L2Zhdm9yaXRlL3tJc0VuYWJsZWR9EngKFFVwZGF0ZVJhdGVBY3RpdmF0",
            "aW9uEhQuQ29tbW9uQWN0aW9uUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3Bv",
            "bnNlIjOC0+STAi0SKy9hZG1pc3Npb24vcmF0ZXMve0lkfS9pcy1hY3RpdmUv",
            "e0lzRW5hYmxlZH0SaAoQTWFuYWdlUmF0ZUFjdGlvbhIYLk1hbmFnZVJhdGVB",
            "Y3Rpb25SZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiI4LT5JMCHSIY",
            "L2FkbWlzc2lvbi9yYXRlcy9hY3Rpb25zOgEqElsKEE1hbmFnZVJhdGVEZXRh",
            "aWwSCy5SYXRlRGV0YWlsGhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiI4LT5JMC",
            "HRoYL2FkbWlzc2lvbi9yYXRlcy9kZXRhaWxzOgEqEmkKEURlbGV0ZVJhdGVE",
            "ZXRhaWxzEhEuQ29tbW9uSWRzUmVxdWVzdBoVLkNvbW1vbk1hbmFnZVJlc3Bv",
            "bnNlIiqC0+STAiQiHy9hZG1pc3Npb24vcmF0ZXMvZGV0YWlscy9kZWxldGU6",
            "ASoSegoVR2V0UmF0ZURldGFpbFNjaGVkdWxlEhAuQ29tbW9uSWRSZXF1ZXN0",
            "GhwuUmF0ZURldGFpbFNjaGVkdWxlc1Jlc3BvbnNlIjGC0+STAisSKS9hZG1p",
            "c3Npb24vcmF0ZS1kZXRhaWwtc2NoZWR1bGVzL2dldC97SWR9Em0KGE1hbmFn",
            "ZVJhdGVEZXRhaWxTY2hlZHVsZRITLlJhdGVEZXRhaWxTY2hlZHVsZRoVLkNv",
            "bW1vbk1hbmFnZVJlc3BvbnNlIiWC0+STAh8aGi9hZG1pc3Npb24vcmF0ZXMv",
            "c2NoZWR1bGVzOgEqEnMKGURlbGV0ZVJhdGVEZXRhaWxTY2hlZHVsZXMSES5D",
            "b21tb25JZHNSZXF1ZXN0GhUuQ29tbW9uTWFuYWdlUmVzcG9uc2UiLILT5JMC",
            "JiohL2FkbWlzc2lvbi9yYXRlcy9zY2hlZHVsZXMvZGVsZXRlOgEqEngKElBh",
            "dXNlVGFyaWZmaWNhdGlvbhIaLlRhcmlmZmljYXRpb25QYXVzZVJlcXVlc3Qa",
            "Gy5UYXJpZmZpY2F0aW9uUGF1c2VSZXNwb25zZSIpgtPkkwIjIh4vYWRtaXNz",
            "aW9uL3RhcmlmZmljYXRpb24vcGF1c2U6ASoSfAoUUmVsZWFzZVRhcmlmZmlj",
            "YXRpb24SGi5UYXJpZmZpY2F0aW9uUGF1c2VSZXF1ZXN0GhsuVGFyaWZmaWNh",
            "dGlvblBhdXNlUmVzcG9uc2UiK4LT5JMCJSIgL2FkbWlzc2lvbi90YXJpZmZp",
            "Y2F0aW9uL3JlbGVhc2U6ASoSgAEKGkdldFRhcmlmZmljYXRpb25QYXVzZVN0",
            "YXRlEhouVGFyaWZmaWNhdGlvblBhdXNlUmVxdWVzdBobLlRhcmlmZmljYXRp",
            "b25QYXVzZVJlc3BvbnNlIimC0+STAiMiHi9hZG1pc3Npb24vdGFyaWZmaWNh",
            "dGlvbi9zdGF0ZToBKhKDAQocR2V0VGFyaWZmaWNhdGlvblBhdXNlc1JlcG9y",
            "dBIaLlRhcmlmZmljYXRpb25QYXVzZVJlcXVlc3QaGy5UYXJpZmZpY2F0aW9u",
            "UGF1c2VSZXNwb25zZSIqgtPkkwIkIh8vYWRtaXNzaW9uL3RhcmlmZmljYXRp",
            "b24vcmVwb3J0OgEqEn0KE0ZvcmNlTGVhZE91dEJ5VmVudWUSGy5Gb3JjZUxl",
            "YWRPdXRCeVZlbnVlUmVxdWVzdBocLkZvcmNlTGVhZE91dEJ5VmVudWVSZXNw",
            "b25zZSIrgtPkkwIlIiAvYWRtaXNzaW9uL3ZlbnVlcy9mb3JjZS1sZWFkLW91",
            "dDoBKkIcqgIZTEIuTGlicy5Qcm90b3MuQWRtaXNzaW9uc2IGcHJvdG8z"));
      // The library compares the dependency array with the imports recorded in the serialized
      // bytes and throws if the count or the names differ. The array must therefore stay in the
      // same order as those imports. The GeneratedClrTypeInfo built from three nulls binds no CLR
      // enum, extension or message types to this file.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] {
            global::Google.Api.AnnotationsReflection.Descriptor,
            global::BRIRAREN.Libs.Protos.Common.Protos.CommonReflection.Descriptor,
            global::BRIRAREN.Libs.Protos.Admission.AdmissionReflection.Descriptor,
            global::Google.Protobuf.WellKnownTypes.EmptyReflection.Descriptor,
          },
          new pbr::GeneratedClrTypeInfo(null, null, null));
    }
  }
}

#endregion
