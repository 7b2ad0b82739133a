/*
 * Declares a protobuf enum of application types in which Undefined is zero, the unset default, and
 * one named value follows.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Services.BusinessHub.DTO.Enums {

#region Enums
public enum EnumApplicationType {
  [pbr::OriginalName("EnumApplicationType_Undefined")] Undefined = 0,
  /// <summary>
  /// JSON uses the schema name, PeltaZa, whose casing differs from the C# member.
  /// </summary>
  [pbr::OriginalName("EnumApplicationType_PeltaZa")] Peltaza = 1,
}
#endregion

}
#endregion Designer generated code
