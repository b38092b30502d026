/*
 * Holds one configuration record of ten scalar settings (five flags, two float rates, an unsigned
 * rate, a signed quality value and an endpoint string) and converts it to and from the protobuf
 * binary wire format. Writing goes through WriteTo, then WriteRawMessage, then InternalWriteTo;
 * reading goes through MergeFrom(CodedInputStream), then ReadRawMessage, then InternalMergeFrom.
 * Fields holding their default (false, 0 or empty string) are skipped by writing, sizing, hashing
 * and message merging, so a default cannot be told apart from an unset value. Tags the parser does
 * not recognise are kept in _unknownFields and written back out, so they survive a read-write
 * round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Dravira.Seltano.AR.Protobuf {

  /// <summary>
  /// The debugger shows each instance through ToString, which is the JSON diagnostic form rather
  /// than the binary encoding.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class VpsConfig : pb::IMessage<VpsConfig>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser instance is shared by all callers; its factory creates an empty VpsConfig, and
    /// the parsed bytes are then merged into it.
    /// </summary>
    private static readonly pb::MessageParser<VpsConfig> _parser = new pb::MessageParser<VpsConfig>(() => new VpsConfig());
    /// <summary>
    /// Stays null until an unrecognised tag is parsed or merged in. Hashing, writing, sizing and
    /// copying all accept null here.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "continuous_localization_enabled" field.</summary>
    public const int ContinuousLocalizationEnabledFieldNumber = 1;
    /// <summary>
    /// False is the default and is never written, so reading a message without field 1 leaves this
    /// false.
    /// </summary>
    private bool continuousLocalizationEnabled_;

    /// <summary>Field number for the "temporal_fusion_enabled" field.</summary>
    public const int TemporalFusionEnabledFieldNumber = 2;
    private bool temporalFusionEnabled_;

    /// <summary>Field number for the "transform_update_smoothing_enabled" field.</summary>
    public const int TransformUpdateSmoothingEnabledFieldNumber = 3;
    private bool transformUpdateSmoothingEnabled_;

    /// <summary>Field number for the "cloud_localization_enabled" field.</summary>
    public const int CloudLocalizationEnabledFieldNumber = 4;
    private bool cloudLocalizationEnabled_;

    /// <summary>Field number for the "slick_localization_enabled" field.</summary>
    public const int SlickLocalizationEnabledFieldNumber = 5;
    private bool slickLocalizationEnabled_;

    /// <summary>Field number for the "cloud_localizer_initial_frame_rate" field.</summary>
    public const int CloudLocalizerInitialFrameRateFieldNumber = 6;
    /// <summary>
    /// Zero is the default and is not serialised. An explicit rate of 0 is therefore
    /// indistinguishable from a missing value after a round trip.
    /// </summary>
    private float cloudLocalizerInitialFrameRate_;

    /// <summary>Field number for the "cloud_localizer_continuous_frame_rate" field.</summary>
    public const int CloudLocalizerContinuousFrameRateFieldNumber = 7;
    private float cloudLocalizerContinuousFrameRate_;

    /// <summary>Field number for the "slick_localizer_frame_rate" field.</summary>
    public const int SlickLocalizerFrameRateFieldNumber = 8;
    /// <summary>
    /// Stored unsigned and encoded as a varint, so small rates take fewer bytes on the wire.
    /// </summary>
    private uint slickLocalizerFrameRate_;

    /// <summary>Field number for the "jpeg_compression_quality" field.</summary>
    public const int JpegCompressionQualityFieldNumber = 9;
    /// <summary>
    /// Encoded as a varint int32. A negative value is sign-extended and costs ten bytes, which
    /// CalculateSize accounts for through ComputeInt32Size.
    /// </summary>
    private int jpegCompressionQuality_;

    /// <summary>Field number for the "vps_endpoint" field.</summary>
    public const int VpsEndpointFieldNumber = 10;
    /// <summary>
    /// Starts as an empty string and the setter rejects null, so the Length checks elsewhere never
    /// see a null value.
    /// </summary>
    private string vpsEndpoint_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<VpsConfig> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects this message from the message types that the reflection class registers in
      // declaration order.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkVpsDebuggerReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public VpsConfig() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public VpsConfig(VpsConfig other) : this() {
      continuousLocalizationEnabled_ = other.continuousLocalizationEnabled_;
      temporalFusionEnabled_ = other.temporalFusionEnabled_;
      transformUpdateSmoothingEnabled_ = other.transformUpdateSmoothingEnabled_;
      cloudLocalizationEnabled_ = other.cloudLocalizationEnabled_;
      slickLocalizationEnabled_ = other.slickLocalizationEnabled_;
      cloudLocalizerInitialFrameRate_ = other.cloudLocalizerInitialFrameRate_;
      cloudLocalizerContinuousFrameRate_ = other.cloudLocalizerContinuousFrameRate_;
      slickLocalizerFrameRate_ = other.slickLocalizerFrameRate_;
      jpegCompressionQuality_ = other.jpegCompressionQuality_;
      vpsEndpoint_ = other.vpsEndpoint_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public VpsConfig Clone() {
      // Returns an independent copy through the copy constructor, including unknown fields.
      return new VpsConfig(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool ContinuousLocalizationEnabled {
      get { return continuousLocalizationEnabled_; }
      set {
        continuousLocalizationEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool TemporalFusionEnabled {
      get { return temporalFusionEnabled_; }
      set {
        temporalFusionEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool TransformUpdateSmoothingEnabled {
      get { return transformUpdateSmoothingEnabled_; }
      set {
        transformUpdateSmoothingEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool CloudLocalizationEnabled {
      get { return cloudLocalizationEnabled_; }
      set {
        cloudLocalizationEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool SlickLocalizationEnabled {
      get { return slickLocalizationEnabled_; }
      set {
        slickLocalizationEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public float CloudLocalizerInitialFrameRate {
      get { return cloudLocalizerInitialFrameRate_; }
      set {
        cloudLocalizerInitialFrameRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public float CloudLocalizerContinuousFrameRate {
      get { return cloudLocalizerContinuousFrameRate_; }
      set {
        cloudLocalizerContinuousFrameRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint SlickLocalizerFrameRate {
      get { return slickLocalizerFrameRate_; }
      set {
        slickLocalizerFrameRate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int JpegCompressionQuality {
      get { return jpegCompressionQuality_; }
      set {
        jpegCompressionQuality_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string VpsEndpoint {
      get { return vpsEndpoint_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps the non-null invariant
        // that Equals, GetHashCode, CalculateSize and the writer rely on.
        vpsEndpoint_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The `as` cast turns any non-VpsConfig argument into null, which the typed overload answers
      // with false.
      return Equals(other as VpsConfig);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(VpsConfig other) {
      // Null is never equal. The same reference is equal without comparing fields.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ContinuousLocalizationEnabled != other.ContinuousLocalizationEnabled) return false;
      if (TemporalFusionEnabled != other.TemporalFusionEnabled) return false;
      if (TransformUpdateSmoothingEnabled != other.TransformUpdateSmoothingEnabled) return false;
      if (CloudLocalizationEnabled != other.CloudLocalizationEnabled) return false;
      if (SlickLocalizationEnabled != other.SlickLocalizationEnabled) return false;
      // Floats are compared by bit pattern, so two NaN values with identical bits count as equal,
      // while 0.0 and -0.0 do not.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CloudLocalizerInitialFrameRate, other.CloudLocalizerInitialFrameRate)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(CloudLocalizerContinuousFrameRate, other.CloudLocalizerContinuousFrameRate)) return false;
      if (SlickLocalizerFrameRate != other.SlickLocalizerFrameRate) return false;
      if (JpegCompressionQuality != other.JpegCompressionQuality) return false;
      if (VpsEndpoint != other.VpsEndpoint) return false;
      // The static object Equals treats two null sets as equal and otherwise defers to the set's
      // own comparison.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields. A message with every field at its default
      // and no unknown fields therefore hashes to 1.
      int hash = 1;
      if (ContinuousLocalizationEnabled != false) hash ^= ContinuousLocalizationEnabled.GetHashCode();
      if (TemporalFusionEnabled != false) hash ^= TemporalFusionEnabled.GetHashCode();
      if (TransformUpdateSmoothingEnabled != false) hash ^= TransformUpdateSmoothingEnabled.GetHashCode();
      if (CloudLocalizationEnabled != false) hash ^= CloudLocalizationEnabled.GetHashCode();
      if (SlickLocalizationEnabled != false) hash ^= SlickLocalizationEnabled.GetHashCode();
      // Uses the same bitwise comparer as Equals, so equal messages produce equal hashes.
      if (CloudLocalizerInitialFrameRate != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CloudLocalizerInitialFrameRate);
      if (CloudLocalizerContinuousFrameRate != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(CloudLocalizerContinuousFrameRate);
      if (SlickLocalizerFrameRate != 0) hash ^= SlickLocalizerFrameRate.GetHashCode();
      if (JpegCompressionQuality != 0) hash ^= JpegCompressionQuality.GetHashCode();
      if (VpsEndpoint.Length != 0) hash ^= VpsEndpoint.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering intended for diagnostics, not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to the buffer writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is (field number << 3) | wire type. Tag 8 is field 1 with wire type 0 (varint);
      // field 5 gives 40 the same way.
      if (ContinuousLocalizationEnabled != false) {
        output.WriteRawTag(8);
        output.WriteBool(ContinuousLocalizationEnabled);
      }
      if (TemporalFusionEnabled != false) {
        output.WriteRawTag(16);
        output.WriteBool(TemporalFusionEnabled);
      }
      if (TransformUpdateSmoothingEnabled != false) {
        output.WriteRawTag(24);
        output.WriteBool(TransformUpdateSmoothingEnabled);
      }
      if (CloudLocalizationEnabled != false) {
        output.WriteRawTag(32);
        output.WriteBool(CloudLocalizationEnabled);
      }
      if (SlickLocalizationEnabled != false) {
        output.WriteRawTag(40);
        output.WriteBool(SlickLocalizationEnabled);
      }
      if (CloudLocalizerInitialFrameRate != 0F) {
        // Tag 53 is 6 << 3 | 5, meaning wire type fixed32, so the float follows as four
        // little-endian bytes.
        output.WriteRawTag(53);
        output.WriteFloat(CloudLocalizerInitialFrameRate);
      }
      if (CloudLocalizerContinuousFrameRate != 0F) {
        output.WriteRawTag(61);
        output.WriteFloat(CloudLocalizerContinuousFrameRate);
      }
      if (SlickLocalizerFrameRate != 0) {
        // Tag 64 is 8 << 3 | 0. The value follows as a varint, so 30 takes one byte and 300 takes
        // two.
        output.WriteRawTag(64);
        output.WriteUInt32(SlickLocalizerFrameRate);
      }
      if (JpegCompressionQuality != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(JpegCompressionQuality);
      }
      if (VpsEndpoint.Length != 0) {
        // Tag 82 is 10 << 3 | 2, a length-delimited field: a varint byte count followed by the
        // UTF-8 bytes.
        output.WriteRawTag(82);
        output.WriteString(VpsEndpoint);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known fields in the order they were stored.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must equal the byte count InternalWriteTo produces for the same state. Every field number
      // here is 15 or less, so each tag fits in one byte, hence the leading 1 in each term.
      int size = 0;
      if (ContinuousLocalizationEnabled != false) {
        // A bool is a one-byte varint, so each set flag costs two bytes in total.
        size += 1 + 1;
      }
      if (TemporalFusionEnabled != false) {
        size += 1 + 1;
      }
      if (TransformUpdateSmoothingEnabled != false) {
        size += 1 + 1;
      }
      if (CloudLocalizationEnabled != false) {
        size += 1 + 1;
      }
      if (SlickLocalizationEnabled != false) {
        size += 1 + 1;
      }
      if (CloudLocalizerInitialFrameRate != 0F) {
        // Fixed32 floats always cost four bytes after the tag, whatever their value.
        size += 1 + 4;
      }
      if (CloudLocalizerContinuousFrameRate != 0F) {
        size += 1 + 4;
      }
      if (SlickLocalizerFrameRate != 0) {
        // Example: a value of 300 costs 1 tag byte plus 2 varint bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SlickLocalizerFrameRate);
      }
      if (JpegCompressionQuality != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(JpegCompressionQuality);
      }
      if (VpsEndpoint.Length != 0) {
        // ComputeStringSize includes the length prefix. For the endpoint "abc" that is 1 + 3
        // bytes, plus 1 for the tag, giving 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VpsEndpoint);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(VpsConfig other) {
      // Merging from null leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. A merge can therefore turn a flag on or replace a
      // number, but it cannot reset a field back to false, 0 or the empty string.
      if (other.ContinuousLocalizationEnabled != false) {
        ContinuousLocalizationEnabled = other.ContinuousLocalizationEnabled;
      }
      if (other.TemporalFusionEnabled != false) {
        TemporalFusionEnabled = other.TemporalFusionEnabled;
      }
      if (other.TransformUpdateSmoothingEnabled != false) {
        TransformUpdateSmoothingEnabled = other.TransformUpdateSmoothingEnabled;
      }
      if (other.CloudLocalizationEnabled != false) {
        CloudLocalizationEnabled = other.CloudLocalizationEnabled;
      }
      if (other.SlickLocalizationEnabled != false) {
        SlickLocalizationEnabled = other.SlickLocalizationEnabled;
      }
      if (other.CloudLocalizerInitialFrameRate != 0F) {
        CloudLocalizerInitialFrameRate = other.CloudLocalizerInitialFrameRate;
      }
      if (other.CloudLocalizerContinuousFrameRate != 0F) {
        CloudLocalizerContinuousFrameRate = other.CloudLocalizerContinuousFrameRate;
      }
      if (other.SlickLocalizerFrameRate != 0) {
        SlickLocalizerFrameRate = other.SlickLocalizerFrameRate;
      }
      if (other.JpegCompressionQuality != 0) {
        JpegCompressionQuality = other.JpegCompressionQuality;
      }
      if (other.VpsEndpoint.Length != 0) {
        VpsEndpoint = other.VpsEndpoint;
      }
      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands off to the buffer parser, which calls InternalMergeFrom below. Parsed fields are
      // merged into the current state, so fields absent from the input keep their existing values.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current limit, which ends the loop. A
      // field that appears twice keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Catches every tag not listed, including a known field number sent with an unexpected
            // wire type. For example, field 6 sent as a varint arrives as tag 48 and is stored as
            // unknown instead of setting the rate.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            // Each case matches the exact tag value that InternalWriteTo emits for that field.
            ContinuousLocalizationEnabled = input.ReadBool();
            break;
          }
          case 16: {
            TemporalFusionEnabled = input.ReadBool();
            break;
          }
          case 24: {
            TransformUpdateSmoothingEnabled = input.ReadBool();
            break;
          }
          case 32: {
            CloudLocalizationEnabled = input.ReadBool();
            break;
          }
          case 40: {
            SlickLocalizationEnabled = input.ReadBool();
            break;
          }
          case 53: {
            // Tag 53 is the only tag mapped to this rate, so a float is read only when the fixed32
            // wire type is present.
            CloudLocalizerInitialFrameRate = input.ReadFloat();
            break;
          }
          case 61: {
            CloudLocalizerContinuousFrameRate = input.ReadFloat();
            break;
          }
          case 64: {
            SlickLocalizerFrameRate = input.ReadUInt32();
            break;
          }
          case 72: {
            JpegCompressionQuality = input.ReadInt32();
            break;
          }
          case 82: {
            // The string goes through the VpsEndpoint setter, and ReadString never yields null, so
            // the non-null invariant holds after parsing.
            VpsEndpoint = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion
