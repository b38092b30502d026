/*
 * Holds the enums that tag a scan upload with the context it came from and the kind of upload URL
 * it uses.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protogen {
  #region Enums
  public enum ScanUploadContext {
    [pbr::OriginalName("CONTEXT_UNSPECIFIED")] ContextUnspecified = 0,
    [pbr::OriginalName("CONTEXT_ARDK")] ContextArdk = 1,
    [pbr::OriginalName("CONTEXT_SCANIVERSE")] ContextScaniverse = 2,
  }

  /// <summary>
  /// Zero means unspecified and is what an unset field decodes to, while signed and resumable are
  /// the named URL kinds.
  /// </summary>
  public enum ScanUploadUrlType {
    [pbr::OriginalName("URL_UNSPECIFIED")] UrlUnspecified = 0,
    [pbr::OriginalName("URL_SIGNED")] UrlSigned = 1,
    [pbr::OriginalName("URL_RESUMABLE")] UrlResumable = 2,
  }

  #endregion
}

#endregion Designer generated code
