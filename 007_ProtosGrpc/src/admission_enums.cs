/*
 * Supplies the protobuf file descriptor for admission_enums.proto, built on first access to the
 * class and cached in a static field for the life of the process. Base64 text is concatenated and
 * decoded into descriptor bytes, which the protobuf runtime parses and links to four admission
 * enum types. The public Descriptor property is the only way to read the result. Warnings 1591,
 * 0612, 3021 and 8981 are disabled file-wide.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.Admission {

  /// <summary>Holder for reflection information generated from admission_enums.proto</summary>
  public static class AdmissionEnumsReflection {

    #region Descriptor
    /// <summary>File descriptor for admission_enums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static AdmissionEnumsReflection() {
      // string.Concat only rejoins the split literal. Convert.FromBase64String throws
      // FormatException on malformed text, and inside a type initializer that exception leaves the
      // whole class unusable for the rest of the process.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVhZG1pc3Npb25fZW51bXMucHJvdG8qeAoMRW51bVJhdGVUeXBlEhoKFkVu",
            "dW1SYXRlVHlwZV9VbmRlZmluZWQQABIVChFFbnVtUmF0ZVR5cGVfUmF0ZRAB",
            "Eh0KGUVudW1SYXRlVHlwZV9TdWJzY3JpcHRpb24QAhIWChJFbnVtUmF0ZVR5",
            "cGVfQXNzZXQQAyp5ChRFbnVtU3RhcnRUcmlnZ2VyVHlwZRIiCh5FbnVtU3Rh",
            "cnRUcmlnZ2VyVHlwZV9VbmRlZmluZWQQABIdChlFbnVtU3RhcnRUcmlnZ2Vy",
            "VHlwZV9TZWxsEAESHgoaRW51bVN0YXJ0VHJpZ2dlclR5cGVfVmlzaXQQAipd",
            "Cg1FbnVtVmlzaXRUeXBlEhsKF0VudW1WaXNpdFR5cGVfVW5kZWZpbmVkEAAS",
            "FwoTRW51bVZpc2l0VHlwZV9FbnRlchABEhYKEkVudW1WaXNpdFR5cGVfVGlt",
            "ZRACKqcBChdFbnVtU2VsbExpZmVjeWNsZUFjdGlvbhIlCiFFbnVtU2VsbExp",
            "ZmVjeWNsZUFjdGlvbl9VbmRlZmluZWQQABI1CjFFbnVtU2VsbExpZmVjeWNs",
            "ZUFjdGlvbl9Bc3NpZ25JZGVudGlmaWVyVG9BY2NvdW50EAESLgoqRW51bVNl",
            "bGxMaWZlY3ljbGVBY3Rpb25fQXNzaWduQ29hY2hUb1RyYWluEAJCFKoCEUxC",
            "LkxpYnMuQWRtaXNzaW9uYgZwcm90bzM="));
      // No dependencies are passed. The four enum types are bound to the descriptor's enums by
      // index, so this list follows the order in which the descriptor declares them.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::BRIRAREN.Libs.Admission.EnumRateType), typeof(global::BRIRAREN.Libs.Admission.EnumStartTriggerType), typeof(global::BRIRAREN.Libs.Admission.EnumVisitType), typeof(global::BRIRAREN.Libs.Admission.EnumSellLifecycleAction), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code
