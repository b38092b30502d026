/*
 * Declares the enums for map export metadata: upload types, splat algorithms and mesh export
 * formats. Each value carries its proto name through OriginalName for reflection and JSON.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protogen {
  #region Enums
  /// <summary>
  /// Zero is the proto3 default, so an unset upload type reads as Unknown.
  /// </summary>
  public enum UploadType {
    [pbr::OriginalName("UPLOAD_TYPE_UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("UPLOAD_TYPE_GAUSSIAN_SPLAT")] GaussianSplat = 1,
    [pbr::OriginalName("UPLOAD_TYPE_GAUSSIAN_SPLAT_SMALL")] GaussianSplatSmall = 2,
  }

  /// <summary>
  /// GaussianSplat and GaussianSplatSmall use 1 and 2 here, as in UploadType, so a numeric cast
  /// between the two enums keeps those names.
  /// </summary>
  public enum SplatAlgorithm {
    [pbr::OriginalName("UNKNOWN_SPLAT_ALGORITHM")] UnknownSplatAlgorithm = 0,
    [pbr::OriginalName("GAUSSIAN_SPLAT")] GaussianSplat = 1,
    [pbr::OriginalName("GAUSSIAN_SPLAT_SMALL")] GaussianSplatSmall = 2,
    [pbr::OriginalName("GAUSSIAN_RSF_SPLAT")] GaussianRsfSplat = 3,
    [pbr::OriginalName("GAUSSIAN_RSF_SPLAT_COMPRESSED")] GaussianRsfSplatCompressed = 4,
  }

  public enum MeshExportFormat {
    [pbr::OriginalName("FORMAT_UNKNOWN")] FormatUnknown = 0,
    [pbr::OriginalName("FORMAT_GLB")] FormatGlb = 1,
    [pbr::OriginalName("FORMAT_GLTF")] FormatGltf = 2,
    [pbr::OriginalName("FORMAT_FBX")] FormatFbx = 3,
  }

  #endregion
}

#endregion Designer generated code
