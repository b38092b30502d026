#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dravira.ARDK.AR.Protobuf {

  /// <summary>Holder for reflection information generated from ScanKitPublicProtos.proto</summary>
  public static class ScanKitPublicProtosReflection {
    #region Descriptor
    /// <summary>
    /// Only the static constructor writes this field. Callers never see it as null, because the
    /// runtime finishes the static constructor before Descriptor can be read.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>File descriptor for generated code</summary>
    public static pbr::FileDescriptor Descriptor {
      // Returns the one shared instance without doing any work, since the static constructor has
      // already built it.
      get { return descriptor; }
    }
    /// <summary>
    /// The runtime runs this once per application domain, in a thread-safe way, before any member
    /// is used. If decoding or building the descriptor throws, every later use of the class throws
    /// TypeInitializationException instead of retrying.
    /// </summary>
    static ScanKitPublicProtosReflection() {
      // string.Concat joins the fragments into one base64 text before decoding.
      // Convert.FromBase64String throws FormatException if the joined text is not valid base64,
      // for example when its length is not a multiple of four or it holds a character outside the
      // base64 alphabet. The decoded bytes are the serialized file descriptor that
      // FromGeneratedCode parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CkBhcmdlby9zY2FuaXZlcnNlL1NjYW5LaXQvU2NhbktpdC9Qcm90by9TY2Fu",
            "S2l0UHVibGljUHJvdG9zLnByb3RvIswBCgtGcmFtZXNQcm90bxIOCgJpZBgB",
            "IAEoCVICaWQSIwoGZnJhbWVzGAUgAygLMgsuRnJhbWVQcm90b1IGZnJhbWVz",
            "Ei8KB2FuY2hvcnMYDSADKAsyFS5BZmZpbmVUcmFuc2Zvcm1Qcm90b1IHYW5j",
            "aG9ycxIsCglsb2NhdGlvbnMYAiADKAsyDi5Mb2NhdGlvblByb3RvUglsb2Nh",
            "dGlvbnMSKQoJa2V5ZnJhbWVzGAMgAygLMgsuRnJhbWVQcm90b1IJa2V5ZnJh",
            "bWVzIvICCgpGcmFtZVByb3RvEg4KAmlkGAEgASgFUgJpZBIWCgZhbmNob3IY",
            "AiABKAVSBmFuY2hvchIcCgl0aW1lc3RhbXAYAyABKAFSCXRpbWVzdGFtcBIq",
            "CgZjYW1lcmEYBCABKAsyEi5DYW1lcmFQYXJhbXNQcm90b1IGY2FtZXJhEjMK",
            "CXRyYW5zZm9ybRgFIAEoCzIVLkFmZmluZVRyYW5zZm9ybVByb3RvUgl0cmFu",
            "c2Zvcm0SLgoIZXhwb3N1cmUYBiABKAsyEi5FeHBvc3VyZUluZm9Qcm90b1II",
            "ZXhwb3N1cmUSJgoFcmFuZ2UYByABKAsyEC5EZXB0aFJhbmdlUHJvdG9SBXJh",
            "bmdlEhgKB3F1YWxpdHkYCCABKAJSB3F1YWxpdHkSJAoOaXNfbGFyZ2VfaW1h",
            "Z2UYCSABKAhSDGlzTGFyZ2VJbWFnZRIlCg50cmFja2luZ19zdGF0ZRgKIAEo",
            "BVINdHJhY2tpbmdTdGF0ZSK9BAoRU2Nhbk1ldGFkYXRhUHJvdG8SDgoCaWQY",
            "ASABKAlSAmlkEi8KCmltYWdlX3NpemUYAiABKAsyEC5SYXN0ZXJTaXplUHJv",
            "dG9SCWltYWdlU2l6ZRIvCgpkZXB0aF9zaXplGAMgASgLMhAuUmFzdGVyU2l6",
            "ZVByb3RvUglkZXB0aFNpemUSJwoPc3RhcnRfdGltZXN0YW1wGAQgASgBUg5z",
            "dGFydFRpbWVzdGFtcBInCg90aW1lem9uZV9vZmZzZXQYDyABKAVSDnRpbWV6",
            "b25lT2Zmc2V0EhkKCGFwcF9uYW1lGAUgASgJUgdhcHBOYW1lEiMKDXBsYXRm",
            "b3JtX25hbWUYBiABKAlSDHBsYXRmb3JtTmFtZRIdCgptb2RlbF9uYW1lGAcg",
            "ASgJUgltb2RlbE5hbWUSKwoRbWFudWZhY3R1cmVyX25hbWUYCCABKAlSEG1h",
            "bnVmYWN0dXJlck5hbWUSEAoDcG9pGAkgASgJUgNwb2kSGgoIcmVjb3JkZXIY",
            "CiABKAlSCHJlY29yZGVyEhsKCXVzZXJfanNvbhgLIAEoCVIIdXNlckpzb24S",
            "IQoMbmF0aXZlX2RlcHRoGAwgASgIUgtuYXRpdmVEZXB0aBIWCgZvcmlnaW4Y",
            "DSADKAJSBm9yaWdpbhInCg9nbG9iYWxfcm90YXRpb24YDiADKAJSDmdsb2Jh",
            "bFJvdGF0aW9uEikKEHJlY29yZGVyX3ZlcnNpb24YECABKAVSD3JlY29yZGVy",
            "VmVyc2lvbiKPAQoRQ2FtZXJhUGFyYW1zUHJvdG8SFAoFd2lkdGgYASABKAVS",
            "BXdpZHRoEhYKBmhlaWdodBgCIAEoBVIGaGVpZ2h0Eg4KAmZ4GAMgASgCUgJm",
            "eBIOCgJmeRgHIAEoAlICZnkSDgoCcHgYBCABKAJSAnB4Eg4KAnB5GAUgASgC",
            "UgJweRIMCgFrGAYgASgCUgFrIlQKFEFmZmluZVRyYW5zZm9ybVByb3RvEhoK",
            "CHJvdGF0aW9uGAEgAygCUghyb3RhdGlvbhIgCgt0cmFuc2xhdGlvbhgCIAMo",
            "AlILdHJhbnNsYXRpb24ilAQKDUxvY2F0aW9uUHJvdG8SHAoJdGltZXN0YW1w",
            "GAEgASgBUgl0aW1lc3RhbXASGgoIbGF0aXR1ZGUYAiABKAFSCGxhdGl0dWRl",
            "EhwKCWxvbmdpdHVkZRgDIAEoAVIJbG9uZ2l0dWRlEhoKCGFjY3VyYWN5GAQg",
            "ASgCUghhY2N1cmFjeRIpChBlbGV2YXRpb25fbWV0ZXJzGAUgASgCUg9lbGV2",
            "YXRpb25NZXRlcnMSLQoSZWxldmF0aW9uX2FjY3VyYWN5GAYgASgCUhFlbGV2",
            "YXRpb25BY2N1cmFjeRInCg9oZWFkaW5nX2RlZ3JlZXMYByABKAJSDmhlYWRp",
            "bmdEZWdyZWVzEikKEGhlYWRpbmdfYWNjdXJhY3kYCCABKAJSD2hlYWRpbmdB",
            "Y2N1cmFjeRIrChFoZWFkaW5nX3RpbWVzdGFtcBgJIAEoAVIQaGVhZGluZ1Rp",
            "bWVzdGFtcBItChJwb3NpdGlvbl90aW1lc3RhbXAYCiABKAFSEXBvc2l0aW9u",
            "VGltZXN0YW1wEisKEmhlYWRpbmdfcmF3X2RhdGFfeBgLIAEoAlIPaGVhZGlu",
            "Z1Jhd0RhdGFYEisKEmhlYWRpbmdfcmF3X2RhdGFfeRgMIAEoAlIPaGVhZGlu",
            "Z1Jhd0RhdGFZEisKEmhlYWRpbmdfcmF3X2RhdGFfehgNIAEoAlIPaGVhZGlu",
            "Z1Jhd0RhdGFaIp8BChZTaWduYWxBY2Nlc3NQb2ludFByb3RvEhQKBWJzc2lk",
            "GAEgASgJUgVic3NpZBISCgRyc3NpGAIgASgFUgRyc3NpEjYKBHR5cGUYAyAB",
            "KA4yIi5TaWduYWxBY2Nlc3NQb2ludFByb3RvLlNpZ25hbFR5cGVSBHR5cGUi",
            "IwoKU2lnbmFsVHlwZRILCgdVTktOT1dOEAASCAoEV0lGSRABIksKC1NpZ25h",
            "bFByb3RvEjwKDWFjY2Vzc19wb2ludHMYASADKAsyFy5TaWduYWxBY2Nlc3NQ",
            "b2ludFByb3RvUgxhY2Nlc3NQb2ludHMiRQoRRXhwb3N1cmVJbmZvUHJvdG8S",
            "GAoHc2h1dHRlchgBIAEoAlIHc2h1dHRlchIWCgZvZmZzZXQYAiABKAJSBm9m",
            "ZnNldCI3Cg9EZXB0aFJhbmdlUHJvdG8SEgoEbmVhchgBIAEoAlIEbmVhchIQ",
            "CgNmYXIYAiABKAJSA2ZhciI/Cg9SYXN0ZXJTaXplUHJvdG8SFAoFd2lkdGgY",
            "ASABKAVSBXdpZHRoEhYKBmhlaWdodBgCIAEoBVIGaGVpZ2h0IoQBChBCb3Vu",
            "ZGluZ0JveFByb3RvEhEKBGxvX3gYASABKAJSA2xvWBIRCgRsb195GAIgASgC",
            "UgNsb1kSEQoEbG9fehgDIAEoAlIDbG9aEhEKBGhpX3gYBCABKAJSA2hpWBIR",
            "CgRoaV95GAUgASgCUgNoaVkSEQoEaGlfehgGIAEoAlIDaGlaQhuqAhhOaWFu",
            "dGljLkFSREsuQVIuUHJvdG9idWZiBnByb3RvMw=="));
      // The empty FileDescriptor array means this schema is built without dependencies on other
      // proto files. The outer GeneratedClrTypeInfo has a null type and a null parser because it
      // stands for the file, not for a message. Each inner entry gives, in this order: the CLR
      // type, its static Parser, property names, oneof names, nested enums, extensions and nested
      // types. Property names line up by position with the message's declared fields. For example,
      // FrameProto lists ten names, so its descriptor must declare ten fields in that order, with
      // Id first and TrackingState last. Of the twelve entries, only SignalAccessPointProto
      // registers a nested enum, its SignalType. Reordering entries or names, or adding or
      // removing one, without changing the blob to match, breaks reflection over these messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.FramesProto), global::Dravira.ARDK.AR.Protobuf.FramesProto.Parser, new[]{ "Id", "Frames", "Anchors", "Locations", "Keyframes" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.FrameProto), global::Dravira.ARDK.AR.Protobuf.FrameProto.Parser, new[]{ "Id", "Anchor", "Timestamp", "Camera", "Transform", "Exposure", "Range", "Quality", "IsLargeImage", "TrackingState" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.ScanMetadataProto), global::Dravira.ARDK.AR.Protobuf.ScanMetadataProto.Parser, new[]{ "Id", "ImageSize", "DepthSize", "StartTimestamp", "TimezoneOffset", "AppName", "PlatformName", "ModelName", "ManufacturerName", "Poi", "Recorder", "UserJson", "NativeDepth", "Origin", "GlobalRotation", "RecorderVersion" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.CameraParamsProto), global::Dravira.ARDK.AR.Protobuf.CameraParamsProto.Parser, new[]{ "Width", "Height", "Fx", "Fy", "Px", "Py", "K" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.AffineTransformProto), global::Dravira.ARDK.AR.Protobuf.AffineTransformProto.Parser, new[]{ "Rotation", "Translation" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.LocationProto), global::Dravira.ARDK.AR.Protobuf.LocationProto.Parser, new[]{ "Timestamp", "Latitude", "Longitude", "Accuracy", "ElevationMeters", "ElevationAccuracy", "HeadingDegrees", "HeadingAccuracy", "HeadingTimestamp", "PositionTimestamp", "HeadingRawDataX", "HeadingRawDataY", "HeadingRawDataZ" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.SignalAccessPointProto), global::Dravira.ARDK.AR.Protobuf.SignalAccessPointProto.Parser, new[]{ "Bssid", "Rssi", "Type" }, null, new[]{ typeof(global::Dravira.ARDK.AR.Protobuf.SignalAccessPointProto.Types.SignalType) }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.SignalProto), global::Dravira.ARDK.AR.Protobuf.SignalProto.Parser, new[]{ "AccessPoints" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.ExposureInfoProto), global::Dravira.ARDK.AR.Protobuf.ExposureInfoProto.Parser, new[]{ "Shutter", "Offset" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.DepthRangeProto), global::Dravira.ARDK.AR.Protobuf.DepthRangeProto.Parser, new[]{ "Near", "Far" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.RasterSizeProto), global::Dravira.ARDK.AR.Protobuf.RasterSizeProto.Parser, new[]{ "Width", "Height" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.ARDK.AR.Protobuf.BoundingBoxProto), global::Dravira.ARDK.AR.Protobuf.BoundingBoxProto.Parser, new[]{ "LoX", "LoY", "LoZ", "HiX", "HiY", "HiZ" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
