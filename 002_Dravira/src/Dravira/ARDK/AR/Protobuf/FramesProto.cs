/*
 * Defines a protobuf message holding one string identifier and four repeated lists of nested
 * messages, with cloning, equality, hashing, size computation and binary reading and writing.
 * Writing runs WriteTo, then WriteRawMessage, then InternalWriteTo; reading runs
 * MergeFrom(CodedInputStream), then ReadRawMessage, then InternalMergeFrom, which routes each wire
 * tag to its list's codec. Each static codec pairs a tag with an element parser, so the tag in the
 * codec, the parse switch and the write path must agree for a field to round-trip. Tags it does
 * not recognise are kept in _unknownFields and written back out, so they survive a parse and
 * re-serialise.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Dravira.ARDK.AR.Protobuf {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class FramesProto : pb::IMessage<FramesProto>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared factory used by ParseFrom-style calls; each parse starts from a fresh empty instance,
    /// so no state carries between parses.
    /// </summary>
    private static readonly pb::MessageParser<FramesProto> _parser = new pb::MessageParser<FramesProto>(() => new FramesProto());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; every use below checks for null
    /// first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<FramesProto> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 selects the first message type in the generated file descriptor, so it depends on
      // this message's position in the proto file.
      get { return global::Dravira.ARDK.AR.Protobuf.ScanKitPublicProtosReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Tag 42 is field 5 shifted left three bits (40) plus wire type 2 for a length-delimited
    /// message.
    /// </summary>
    private static readonly pb::FieldCodec<global::Dravira.ARDK.AR.Protobuf.FrameProto> _repeated_frames_codec
        = pb::FieldCodec.ForMessage(42, global::Dravira.ARDK.AR.Protobuf.FrameProto.Parser);

    /// <summary>Field number for the "frames" field.</summary>
    public const int FramesFieldNumber = 5;
    /// <summary>
    /// Tag 106 is field 13 times 8 (104) plus wire type 2; it still fits in a single varint byte
    /// because it is under 128.
    /// </summary>
    private static readonly pb::FieldCodec<global::Dravira.ARDK.AR.Protobuf.AffineTransformProto> _repeated_anchors_codec
        = pb::FieldCodec.ForMessage(106, global::Dravira.ARDK.AR.Protobuf.AffineTransformProto.Parser);

    /// <summary>Field number for the "anchors" field.</summary>
    public const int AnchorsFieldNumber = 13;
    /// <summary>
    /// Tag 18 is field 2 times 8 (16) plus wire type 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Dravira.ARDK.AR.Protobuf.LocationProto> _repeated_locations_codec
        = pb::FieldCodec.ForMessage(18, global::Dravira.ARDK.AR.Protobuf.LocationProto.Parser);

    /// <summary>Field number for the "locations" field.</summary>
    public const int LocationsFieldNumber = 2;
    /// <summary>
    /// Keyframes reuse the frame element type and parser but carry their own tag, 26, which is
    /// field 3 times 8 plus 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Dravira.ARDK.AR.Protobuf.FrameProto> _repeated_keyframes_codec
        = pb::FieldCodec.ForMessage(26, global::Dravira.ARDK.AR.Protobuf.FrameProto.Parser);

    /// <summary>Field number for the "keyframes" field.</summary>
    public const int KeyframesFieldNumber = 3;

    /// <summary>
    /// The empty string is the proto3 default; it is never written to the wire and never overwrites
    /// another Id during a merge.
    /// </summary>
    private string id_ = "";

    private readonly pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.FrameProto> frames_ = new pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.FrameProto>();

    private readonly pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.AffineTransformProto> anchors_ = new pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.AffineTransformProto>();

    private readonly pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.LocationProto> locations_ = new pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.LocationProto>();

    private readonly pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.FrameProto> keyframes_ = new pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.FrameProto>();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FramesProto() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FramesProto(FramesProto other) : this() {
      id_ = other.id_;
      // RepeatedField.Clone also clones each message element, so the copy can be edited without
      // changing the source lists.
      frames_ = other.frames_.Clone();
      anchors_ = other.anchors_.Clone();
      locations_ = other.locations_.Clone();
      keyframes_ = other.keyframes_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public FramesProto Clone() {
      return new FramesProto(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Id {
      get { return id_; }
      set {
        // A null Id throws here instead of being stored, so the Length checks elsewhere can rely
        // on a non-null string.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// The collection of Frame objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.FrameProto> Frames {
      get { return frames_; }
    }

    /// <summary>
    /// Collection of anchors.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.AffineTransformProto> Anchors {
      get { return anchors_; }
    }

    /// <summary>
    /// Collection of LocationProto objects.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.LocationProto> Locations {
      get { return locations_; }
    }

    /// <summary>
    /// Collection of keyframes (optional)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Dravira.ARDK.AR.Protobuf.FrameProto> Keyframes {
      get { return keyframes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Any object that is not a FramesProto becomes null through the cast and so compares
      // unequal.
      return Equals(other as FramesProto);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(FramesProto other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // Lists compare element by element and in order, so the same frames in a different order
      // make the messages unequal.
      if(!frames_.Equals(other.frames_)) return false;
      if(!anchors_.Equals(other.anchors_)) return false;
      if(!locations_.Equals(other.locations_)) return false;
      if(!keyframes_.Equals(other.keyframes_)) return false;
      // The static object.Equals treats two null unknown-field sets as equal, so messages with no
      // unknown tags still match.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An empty Id is skipped, which matches it being the default value; equal messages still
      // produce equal hashes.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      hash ^= frames_.GetHashCode();
      hash ^= anchors_.GetHashCode();
      hash ^= locations_.GetHashCode();
      hash ^= keyframes_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces a JSON text form intended for debugging output, which is also what the debugger
      // display shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Only a non-empty Id is written; tag 10 is field 1 times 8 plus wire type 2.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      // Fields are written in ascending field-number order (1, 2, 3, 5, 13), whatever order the
      // properties are declared in.
      locations_.WriteTo(ref output, _repeated_locations_codec);
      keyframes_.WriteTo(ref output, _repeated_keyframes_codec);
      frames_.WriteTo(ref output, _repeated_frames_codec);
      anchors_.WriteTo(ref output, _repeated_anchors_codec);
      if (_unknownFields != null) {
        // Unknown fields go last, so a parse followed by a write keeps tags this class does not
        // know.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // The 1 counts the single byte of tag 10; ComputeStringSize adds the length prefix and the
        // UTF-8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      // Each codec includes its one-byte tag and length prefix per element, so this total must
      // match what InternalWriteTo emits or length-prefixed output around this message breaks.
      size += frames_.CalculateSize(_repeated_frames_codec);
      size += anchors_.CalculateSize(_repeated_anchors_codec);
      size += locations_.CalculateSize(_repeated_locations_codec);
      size += keyframes_.CalculateSize(_repeated_keyframes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(FramesProto other) {
      if (other == null) {
        return;
      }
      // A merge cannot clear Id: an empty incoming Id leaves the current one unchanged.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      // Repeated fields are appended, not replaced; merging a message with 2 frames into one with
      // 3 leaves 5.
      frames_.Add(other.frames_);
      anchors_.Add(other.anchors_);
      locations_.Add(other.locations_);
      keyframes_.Add(other.keyframes_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unrecognised tag is stored with its payload instead of being skipped, and a known
            // field number sent with an unexpected wire type also lands here.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A repeated Id tag overwrites the earlier value, so the last one in the stream wins.
            Id = input.ReadString();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 adds one more element, so elements split across the stream
            // are collected in arrival order.
            locations_.AddEntriesFrom(ref input, _repeated_locations_codec);
            break;
          }
          case 26: {
            keyframes_.AddEntriesFrom(ref input, _repeated_keyframes_codec);
            break;
          }
          case 42: {
            frames_.AddEntriesFrom(ref input, _repeated_frames_codec);
            break;
          }
          case 106: {
            anchors_.AddEntriesFrom(ref input, _repeated_anchors_codec);
            break;
          }
        }
      }
    }

  }
  #endregion
}
