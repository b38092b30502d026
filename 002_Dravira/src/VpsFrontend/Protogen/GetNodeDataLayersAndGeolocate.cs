/*
 * Defines three protobuf message types: a request listing node identifiers and data layer enum
 * values, a response carrying node data layers and a whole-response status code, and a request
 * carrying frames. Each type works the same way. A static parser builds an empty instance, and
 * InternalMergeFrom then reads tags until the input ends, sending each tag to a field or to the
 * unknown-field set. InternalWriteTo emits the set fields in field-number order, and CalculateSize
 * mirrors it byte for byte. Apart from their static codecs and parsers, the types share no state.
 */
using System.CodeDom.Compiler;
using Google.Protobuf;
using System.Diagnostics;

namespace VpsFrontend.Protogen {
  /// <summary>
  /// Message asking for named data layers of a set of nodes. RequestIdentifier is field 1, node
  /// identifiers are field 2 and data layer enum values are field 3.
  /// </summary>
  [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class GetNodeDataLayersRequest : Google.Protobuf.IMessage<GetNodeDataLayersRequest>, IMessage, System.IEquatable<GetNodeDataLayersRequest>, Google.Protobuf.IDeepCloneable<GetNodeDataLayersRequest>, IBufferMessage {
    /// <summary>
    /// Shared parser whose factory hands back a fresh empty request for every parse, so parsed
    /// instances never share field state.
    /// </summary>
    private static readonly Google.Protobuf.MessageParser<GetNodeDataLayersRequest> _parser = new Google.Protobuf.MessageParser<GetNodeDataLayersRequest>(() => new GetNodeDataLayersRequest());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, which is why every use below
    /// checks for null first.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static Google.Protobuf.MessageParser<GetNodeDataLayersRequest> Parser { get { return _parser; } }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Returns entry 43 of the shared file descriptor's message list. The response and geolocate
      // request use 44 and 45.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[43]; }
    }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetNodeDataLayersRequest() {
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetNodeDataLayersRequest(GetNodeDataLayersRequest other) : this() {
      // Strings are immutable, so sharing the identifier is harmless. Each list is cloned, so
      // adding to or removing from the copy's list leaves the source list unchanged.
      requestIdentifier_ = other.requestIdentifier_;
      nodeIdentifiers_ = other.nodeIdentifiers_.Clone();
      dataLayerNames_ = other.dataLayerNames_.Clone();
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetNodeDataLayersRequest Clone() {
      return new GetNodeDataLayersRequest(this);
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, and the setter refuses null, so Length and GetHashCode can be
    /// called on it without a null check.
    /// </summary>
    private string requestIdentifier_ = "";
    /// <summary>
    /// identifier that allows us to correlate requests and responses
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        // CheckNotNull throws ArgumentNullException on null. The empty string is the value that
        // means "not set".
        requestIdentifier_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "node_identifiers" field.</summary>
    public const int NodeIdentifiersFieldNumber = 2;
    /// <summary>
    /// Tag 18 is (field 2 &lt;&lt; 3) | wire type 2. Each identifier is written as its own
    /// length-delimited entry with that tag.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<string> _repeated_nodeIdentifiers_codec
        = Google.Protobuf.FieldCodec.ForString(18);
    /// <summary>
    /// Read-only with no setter. Callers fill the live list through the getter, and Clone and
    /// MergeFrom work on this same instance.
    /// </summary>
    private readonly Google.Protobuf.Collections.RepeatedField<string> nodeIdentifiers_ = new Google.Protobuf.Collections.RepeatedField<string>();
    /// <summary>
    /// Node Identifiers
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<string> NodeIdentifiers {
      get { return nodeIdentifiers_; }
    }

    /// <summary>Field number for the "data_layer_names" field.</summary>
    public const int DataLayerNamesFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (field 3 &lt;&lt; 3) | wire type 2, so the enum values are written packed: one
    /// tag, a byte length, then one varint per value. The lambdas convert between the enum and its
    /// int wire value.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::Protogen.DataLayerName> _repeated_dataLayerNames_codec
        = Google.Protobuf.FieldCodec.ForEnum(26, x => (int) x, x => (global::Protogen.DataLayerName) x);
    private readonly Google.Protobuf.Collections.RepeatedField<global::Protogen.DataLayerName> dataLayerNames_ = new Google.Protobuf.Collections.RepeatedField<global::Protogen.DataLayerName>();
    /// <summary>
    /// Data Layers
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<global::Protogen.DataLayerName> DataLayerNames {
      get { return dataLayerNames_; }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-request argument becomes null through the as cast, and the typed overload then
      // returns false.
      return Equals(other as GetNodeDataLayersRequest);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GetNodeDataLayersRequest other) {
      // Null is never equal. Reference identity short-circuits before any field comparison.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares ordinal string contents. The list and unknown-field comparisons that follow
      // include element order.
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if(!nodeIdentifiers_.Equals(other.nodeIdentifiers_)) return false;
      if(!dataLayerNames_.Equals(other.dataLayerNames_)) return false;
      // The static object.Equals treats two null sets as equal, so two messages with no unknown
      // fields still match.
      return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Fields are combined by XOR from a seed of 1. Equal messages give equal hashes because each
      // term comes from the same fields Equals compares.
      int hash = 1;
      // An empty identifier is skipped, so a default message hashes to 1 XOR the hashes of its two
      // empty lists.
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      hash ^= nodeIdentifiers_.GetHashCode();
      hash ^= dataLayerNames_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // WriteRawMessage sets up a write context and calls InternalWriteTo below, so both stream
      // and buffer writes share one encoding path.
      output.WriteRawMessage(this);
    }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output) {
      // Proto3 omits default values on the wire, so an empty identifier produces no bytes. A
      // reader then sees the default again.
      if (RequestIdentifier.Length != 0) {
        // Tag 10 is (field 1 << 3) | wire type 2, one byte, followed by a varint length and the
        // UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      // An empty list writes nothing. Otherwise each identifier gets tag 18, a length and its
      // bytes.
      nodeIdentifiers_.WriteTo(ref output, _repeated_nodeIdentifiers_codec);
      // A non-empty enum list is written as a single packed block under tag 26.
      dataLayerNames_.WriteTo(ref output, _repeated_dataLayerNames_codec);
      // Unknown fields are written last, so fields this code does not know survive a
      // parse-and-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must add up exactly what InternalWriteTo emits, field by field. The library relies on this
      // size when encoding, so the two methods must change together.
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        // One byte for tag 10, plus the length prefix and UTF-8 bytes. For example "abc" costs 1 +
        // (1 + 3) = 5 bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      size += nodeIdentifiers_.CalculateSize(_repeated_nodeIdentifiers_codec);
      size += dataLayerNames_.CalculateSize(_repeated_dataLayerNames_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GetNodeDataLayersRequest other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // An empty identifier in the source does not clear a set one here. A non-empty one
      // overwrites it.
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Repeated fields are appended, not replaced. Merging ["b"] into ["a"] gives ["a", "b"], and
      // duplicates are kept.
      nodeIdentifiers_.Add(other.nodeIdentifiers_);
      dataLayerNames_.Add(other.dataLayerNames_);
      // Combines both unknown-field sets. The result may be a new set, so it is stored back into
      // the field.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // ReadRawMessage reads through InternalMergeFrom below, so existing field values are merged
      // into rather than reset.
      input.ReadRawMessage(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags, including known field numbers sent with an unexpected wire type,
            // are kept verbatim for re-serialization.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, the last value read wins.
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each tag 18 occurrence adds one identifier.
            nodeIdentifiers_.AddEntriesFrom(ref input, _repeated_nodeIdentifiers_codec);
            break;
          }
          // Both encodings of field 3 are accepted. Tag 26 is the packed block, and tag 24 is (3
          // << 3) | 0, one unpacked varint. The codec handles either form.
          case 26:
          case 24: {
            dataLayerNames_.AddEntriesFrom(ref input, _repeated_dataLayerNames_codec);
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Response to the data layer request. It echoes the request identifier in field 1, carries node
  /// data layer messages in field 2 and a status enum in field 3.
  /// </summary>
  [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class GetNodeDataLayersResponse : Google.Protobuf.IMessage<GetNodeDataLayersResponse>, IMessage, System.IEquatable<GetNodeDataLayersResponse>, Google.Protobuf.IDeepCloneable<GetNodeDataLayersResponse>, IBufferMessage {
    private static readonly Google.Protobuf.MessageParser<GetNodeDataLayersResponse> _parser = new Google.Protobuf.MessageParser<GetNodeDataLayersResponse>(() => new GetNodeDataLayersResponse());
    private UnknownFieldSet _unknownFields;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static Google.Protobuf.MessageParser<GetNodeDataLayersResponse> Parser { get { return _parser; } }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Returns entry 44 of the shared file descriptor's message list.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[44]; }
    }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetNodeDataLayersResponse() {
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetNodeDataLayersResponse(GetNodeDataLayersResponse other) : this() {
      requestIdentifier_ = other.requestIdentifier_;
      // The list is cloned so the copy has its own list instance. The enum status is copied by
      // value.
      dataLayers_ = other.dataLayers_.Clone();
      statusCode_ = other.statusCode_;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GetNodeDataLayersResponse Clone() {
      return new GetNodeDataLayersResponse(this);
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 1;
    private string requestIdentifier_ = "";
    /// <summary>
    /// Identifier that allows us to correlate requests and responses
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        requestIdentifier_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "data_layers" field.</summary>
    public const int DataLayersFieldNumber = 2;
    /// <summary>
    /// Tag 18 marks each data layer as an embedded, length-prefixed message, and the layer's own
    /// parser decodes the contents.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::Protogen.NodeDataLayer> _repeated_dataLayers_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, global::Protogen.NodeDataLayer.Parser);
    private readonly Google.Protobuf.Collections.RepeatedField<global::Protogen.NodeDataLayer> dataLayers_ = new Google.Protobuf.Collections.RepeatedField<global::Protogen.NodeDataLayer>();
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<global::Protogen.NodeDataLayer> DataLayers {
      get { return dataLayers_; }
    }

    /// <summary>Field number for the "status_code" field.</summary>
    public const int StatusCodeFieldNumber = 3;
    /// <summary>
    /// Zero is the proto3 default enum value. It is neither written nor hashed, so "unset" and
    /// "zero" cannot be told apart on the wire.
    /// </summary>
    private StatusCode statusCode_ = 0;
    /// <summary>
    /// Status code of the whole response.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public StatusCode StatusCode {
      get { return statusCode_; }
      set {
        // No range check is made, so any int cast to StatusCode is stored as given.
        statusCode_ = value;
      }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetNodeDataLayersResponse);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GetNodeDataLayersResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if(!dataLayers_.Equals(other.dataLayers_)) return false;
      // Enum values compare by their underlying int.
      if (StatusCode != other.StatusCode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      hash ^= dataLayers_.GetHashCode();
      // A zero status adds nothing to the hash, in line with it not being written.
      if (StatusCode != 0) hash ^= StatusCode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output) {
      if (RequestIdentifier.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      // Each layer is emitted as its own tag 18 entry with a length prefix. An empty list emits
      // nothing.
      dataLayers_.WriteTo(ref output, _repeated_dataLayers_codec);
      if (StatusCode != 0) {
        // Tag 24 is (field 3 << 3) | wire type 0, a plain varint carrying the enum's int value.
        output.WriteRawTag(24);
        output.WriteEnum((int) StatusCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      size += dataLayers_.CalculateSize(_repeated_dataLayers_codec);
      if (StatusCode != 0) {
        // One tag byte plus the varint size. A status of 1 costs 1 + 1 = 2 bytes. A negative value
        // takes ten varint bytes.
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) StatusCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GetNodeDataLayersResponse other) {
      if (other == null) {
        return;
      }
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      dataLayers_.Add(other.dataLayers_);
      // Only a non-zero status in the source overwrites this one.
      if (other.StatusCode != 0) {
        StatusCode = other.StatusCode;
      }
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each tag 18 entry parses one more data layer and appends it.
            dataLayers_.AddEntriesFrom(ref input, _repeated_dataLayers_codec);
            break;
          }
          case 24: {
            // The read int is cast without validation, so numbers the enum does not name are kept
            // as raw values.
            StatusCode = (global::VpsFrontend.Protogen.StatusCode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  /// <summary>
  /// Request carrying the request identifier in field 1 and an ordered list of frame messages in
  /// field 2.
  /// </summary>
  [System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class GeolocateRequest : Google.Protobuf.IMessage<GeolocateRequest>, IMessage, System.IEquatable<GeolocateRequest>, Google.Protobuf.IDeepCloneable<GeolocateRequest>, IBufferMessage {
    private static readonly Google.Protobuf.MessageParser<GeolocateRequest> _parser = new Google.Protobuf.MessageParser<GeolocateRequest>(() => new GeolocateRequest());
    private UnknownFieldSet _unknownFields;

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static Google.Protobuf.MessageParser<GeolocateRequest> Parser { get { return _parser; } }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Returns entry 45 of the shared file descriptor's message list.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[45]; }
    }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)] Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GeolocateRequest() {
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GeolocateRequest(GeolocateRequest other) : this() {
      requestIdentifier_ = other.requestIdentifier_;
      // The frame list is cloned, so list changes on the copy do not reach the original.
      frames_ = other.frames_.Clone();
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public GeolocateRequest Clone() {
      return new GeolocateRequest(this);
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 1;
    private string requestIdentifier_ = "";
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        requestIdentifier_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "frames" field.</summary>
    public const int FramesFieldNumber = 2;
    /// <summary>
    /// Tag 18 marks each frame as a length-prefixed embedded message, decoded with the frame type's
    /// own parser.
    /// </summary>
    private static readonly Google.Protobuf.FieldCodec<global::Protogen.Frame> _repeated_frames_codec
        = Google.Protobuf.FieldCodec.ForMessage(18, global::Protogen.Frame.Parser);
    /// <summary>
    /// Frames keep the order they were added or read in, and equality compares them in that order.
    /// </summary>
    private readonly Google.Protobuf.Collections.RepeatedField<global::Protogen.Frame> frames_ = new Google.Protobuf.Collections.RepeatedField<global::Protogen.Frame>();
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Google.Protobuf.Collections.RepeatedField<global::Protogen.Frame> Frames {
      get { return frames_; }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GeolocateRequest);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(GeolocateRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if(!frames_.Equals(other.frames_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      hash ^= frames_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output) {
      if (RequestIdentifier.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      // Every frame is written in list order under tag 18. An empty list adds no bytes.
      frames_.WriteTo(ref output, _repeated_frames_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      // Includes each frame's tag, length prefix and encoded size, matching the writes above.
      size += frames_.CalculateSize(_repeated_frames_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(GeolocateRequest other) {
      if (other == null) {
        return;
      }
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Source frames are appended after the existing ones, not merged into them element by
      // element.
      frames_.Add(other.frames_);
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each tag 18 occurrence appends one parsed frame.
            frames_.AddEntriesFrom(ref input, _repeated_frames_codec);
            break;
          }
        }
      }
    }

  }

}
