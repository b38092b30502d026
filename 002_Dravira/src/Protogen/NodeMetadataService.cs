/*
 * Defines the enums that describe a node's metadata: its node type, thumbnail format, origin and
 * visibility. Each value is tied to its proto name for JSON and reflection.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protogen {
  #region Enums
  public enum NodeType {
    [pbr::OriginalName("UNKNOWN_NODE_TYPE")] UnknownNodeType = 0,
    [pbr::OriginalName("MAPPING_PIPELINE_NODE")] MappingPipelineNode = 1,
    [pbr::OriginalName("FAST_MAPPING_NODE")] FastMappingNode = 2,
  }

  /// <summary>
  /// JPEG is the only format listed, and a thumbnail type left at zero reads as
  /// UnknownResourceType.
  /// </summary>
  public enum NodeThumbnailType {
    [pbr::OriginalName("UNKNOWN_RESOURCE_TYPE")] UnknownResourceType = 0,
    [pbr::OriginalName("THUMBNAIL_TYPE_JPEG")] ThumbnailTypeJpeg = 1,
  }

  public enum NodeOriginType {
    [pbr::OriginalName("ORIGIN_TYPE_UNKNOWN")] OriginTypeUnknown = 0,
    [pbr::OriginalName("MAPPING_PIPELINE")] MappingPipeline = 1,
    [pbr::OriginalName("SCANIVERSE")] Scaniverse = 2,
    [pbr::OriginalName("DEVICE_FRAMEWORK")] DeviceFramework = 3,
    [pbr::OriginalName("FAST_MAPPING")] FastMapping = 4,
  }

  /// <summary>
  /// Unassigned is zero, so a message whose visibility was never set is neither Public nor Private.
  /// </summary>
  public enum NodeVisibility {
    [pbr::OriginalName("UNASSIGNED")] Unassigned = 0,
    [pbr::OriginalName("PUBLIC")] Public = 1,
    [pbr::OriginalName("PRIVATE")] Private = 2,
  }

  #endregion
}

#endregion Designer generated code
