/*
 * Creates and caches the protobuf file descriptor for news_enums.proto, tying it to a single enum
 * type, EnumNewsSearchCriteriaType. The static constructor decodes the Base64 descriptor bytes,
 * and the Descriptor property hands out the result. Warnings 1591, 0612, 3021 and 8981 are turned
 * off for the file.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace BRIRAREN.Libs.News {

  /// <summary>Holder for reflection information generated from news_enums.proto</summary>
  public static class NewsEnumsReflection {

    #region Descriptor
    /// <summary>File descriptor for news_enums.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static NewsEnumsReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBuZXdzX2VudW1zLnByb3RvKo0BChpFbnVtTmV3c1NlYXJjaENyaXRlcmlh",
            "VHlwZRIoCiRFbnVtTmV3c1NlYXJjaENyaXRlcmlhVHlwZV9VbmRlZmluZWQQ",
            "ABIiCh5FbnVtTmV3c1NlYXJjaENyaXRlcmlhVHlwZV9ZZXMQARIhCh1FbnVt",
            "TmV3c1NlYXJjaENyaXRlcmlhVHlwZV9ObxACQg+qAgxMQi5MaWJzLk5ld3Ni",
            "BnByb3RvMw=="));
      // The single enum type sits at index zero, where the runtime pairs it with the descriptor's
      // first enum. No imports, extensions or message types are declared.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::BRIRAREN.Libs.News.EnumNewsSearchCriteriaType), }, null, null));
    }
    #endregion

  }
}

#endregion Designer generated code
