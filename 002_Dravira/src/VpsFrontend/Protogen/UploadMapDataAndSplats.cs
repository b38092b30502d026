/*
 * Three protobuf messages are defined here: a response to a map-data upload, a request for splats
 * by node id, and the matching splat response. Each one serializes to and from the protobuf wire
 * format through Google.Protobuf. MergeFrom(CodedInputStream) hands off to the library's
 * ReadRawMessage, which calls back into InternalMergeFrom to dispatch on wire tags. WriteTo
 * likewise goes through WriteRawMessage into InternalWriteTo, and CalculateSize must count exactly
 * the bytes InternalWriteTo emits, because both skip the same default-valued fields. Tags that
 * match no known field are kept in _unknownFields, so they survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VpsFrontend.Protogen {

  #region Messages
  /// <summary>
  /// Carries a request identifier, a status code and error text; the debugger shows the JSON text
  /// that ToString returns.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class UploadMapDataResponse : pb::IMessage<UploadMapDataResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers; its factory makes an empty instance, which the parser
    /// then fills through MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<UploadMapDataResponse> _parser = new pb::MessageParser<UploadMapDataResponse>(() => new UploadMapDataResponse());
    /// <summary>
    /// Stays null until an unrecognized field is parsed or merged in, so every use below checks for
    /// null or passes it to UnknownFieldSet helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<UploadMapDataResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position in the file descriptor's message list; the three
      // classes here sit at positions 26, 27 and 28.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[26]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public UploadMapDataResponse() {
    }

    /// <summary>
    /// Strings and enums are immutable, so plain assignment is enough; only the unknown-field set
    /// is cloned, so the copy and the original never share mutable state.
    /// </summary>
    public UploadMapDataResponse(UploadMapDataResponse other) : this() {
      requestIdentifier_ = other.requestIdentifier_;
      statusCode_ = other.statusCode_;
      errorMsg_ = other.errorMsg_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public UploadMapDataResponse Clone() {
      return new UploadMapDataResponse(this);
    }

    public const int RequestIdentifierFieldNumber = 1;
    private string requestIdentifier_ = "";
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        // CheckNotNull throws on null, so this field is never null; that is why the Length tests
        // elsewhere need no null check.
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int StatusCodeFieldNumber = 2;
    private global::VpsFrontend.Protogen.StatusCode statusCode_;
    public global::VpsFrontend.Protogen.StatusCode StatusCode {
      get { return statusCode_; }
      set {
        // Any int can be stored here, including values the enum does not name, because parsing
        // casts the raw number without validating it.
        statusCode_ = value;
      }
    }

    public const int ErrorMsgFieldNumber = 3;
    private string errorMsg_ = "";
    public string ErrorMsg {
      get { return errorMsg_; }
      set {
        errorMsg_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public override bool Equals(object other) {
      return Equals(other as UploadMapDataResponse);
    }
    public bool Equals(UploadMapDataResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if (StatusCode != other.StatusCode) return false;
      if (ErrorMsg != other.ErrorMsg) return false;
      // Unknown fields take part in equality, so two messages whose known fields match but whose
      // unknown data differs compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are left out of the hash, just as they are left off the wire; the
      // starting value of 1 makes an all-default message hash to 1 when it has no unknown fields.
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      if (StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) hash ^= StatusCode.GetHashCode();
      if (ErrorMsg.Length != 0) hash ^= ErrorMsg.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each wire tag is (field number << 3) | wire type. Field 1, length-delimited (type 2),
      // gives 8|2 = 10; field 2 as a varint gives 16; field 3 gives 26. Empty strings and a zero
      // enum are not written at all.
      if (RequestIdentifier.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      if (StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) {
        output.WriteRawTag(16);
        output.WriteEnum((int) StatusCode);
      }
      if (ErrorMsg.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ErrorMsg);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        // Each present field costs one tag byte, since every tag here is below 128, plus
        // ComputeStringSize, which includes the length prefix: "abc" costs 1 + (1 + 3) = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      if (StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) {
        // An enum is sized as an int varint, so a negative value is sign-extended and takes 10
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusCode);
      }
      if (ErrorMsg.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMsg);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }
    /// <summary>
    /// Only non-default values in other overwrite this one, so an empty string or a zero status in
    /// other can never clear a value that is already set.
    /// </summary>
    public void MergeFrom(UploadMapDataResponse other) {
      if (other == null) {
        return;
      }
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      if (other.StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) {
        StatusCode = other.StatusCode;
      }
      if (other.ErrorMsg.Length != 0) {
        ErrorMsg = other.ErrorMsg;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of this message's input, which ends the loop. A scalar field
      // that appears more than once keeps its last value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags go here, including a known field number sent with an unexpected wire
            // type; for example, field 1 sent as a varint arrives as tag 8.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 16: {
            // The raw number is cast with no range check, so numbers the enum does not name are
            // kept as-is.
            StatusCode = (global::VpsFrontend.Protogen.StatusCode) input.ReadEnum();
            break;
          }
          case 26: {
            ErrorMsg = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Asks for splats for a list of node ids, along with a request identifier and a chosen splat
  /// algorithm.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetSplatsRequest : pb::IMessage<GetSplatsRequest>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GetSplatsRequest> _parser = new pb::MessageParser<GetSplatsRequest>(() => new GetSplatsRequest());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetSplatsRequest> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[27]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetSplatsRequest() {
    }

    public GetSplatsRequest(GetSplatsRequest other) : this() {
      requestIdentifier_ = other.requestIdentifier_;
      // The node-id list is cloned, so adding to or clearing the copy's list leaves the original
      // untouched.
      nodeIds_ = other.nodeIds_.Clone();
      splatAlgorithm_ = other.splatAlgorithm_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetSplatsRequest Clone() {
      return new GetSplatsRequest(this);
    }

    public const int RequestIdentifierFieldNumber = 1;
    private string requestIdentifier_ = "";
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int NodeIdsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 (2 &lt;&lt; 3) with the length-delimited wire type; each id is written as
    /// its own tag-plus-string entry.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_nodeIds_codec
        = pb::FieldCodec.ForString(18);
    /// <summary>
    /// The list is read-only and has no setter, so callers change it in place with Add or Clear,
    /// and the instance is never replaced.
    /// </summary>
    private readonly pbc::RepeatedField<string> nodeIds_ = new pbc::RepeatedField<string>();
    public pbc::RepeatedField<string> NodeIds {
      get { return nodeIds_; }
    }

    public const int SplatAlgorithmFieldNumber = 3;
    private global::Protogen.SplatAlgorithm splatAlgorithm_;
    public global::Protogen.SplatAlgorithm SplatAlgorithm {
      get { return splatAlgorithm_; }
      set {
        splatAlgorithm_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GetSplatsRequest);
    }
    public bool Equals(GetSplatsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestIdentifier != other.RequestIdentifier) return false;
      // RepeatedField equality compares the elements pairwise in order, so the same ids in a
      // different order make the messages unequal.
      if(!nodeIds_.Equals(other.nodeIds_)) return false;
      if (SplatAlgorithm != other.SplatAlgorithm) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      // The list is hashed unconditionally; it is not skipped when empty, unlike the scalar
      // fields.
      hash ^= nodeIds_.GetHashCode();
      if (SplatAlgorithm != default(global::Protogen.SplatAlgorithm)) hash ^= SplatAlgorithm.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (RequestIdentifier.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      // An empty list writes nothing; otherwise one tagged entry is written per id, in list order.
      nodeIds_.WriteTo(ref output, _repeated_nodeIds_codec);
      if (SplatAlgorithm != default(global::Protogen.SplatAlgorithm)) {
        // 24 is field 3 (3 << 3) with the varint wire type 0.
        output.WriteRawTag(24);
        output.WriteEnum((int) SplatAlgorithm);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      // Sums tag, length and bytes for each element: ["a","b"] costs (1 + 1 + 1) * 2 = 6 bytes.
      size += nodeIds_.CalculateSize(_repeated_nodeIds_codec);
      if (SplatAlgorithm != default(global::Protogen.SplatAlgorithm)) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SplatAlgorithm);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }
    public void MergeFrom(GetSplatsRequest other) {
      if (other == null) {
        return;
      }
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Merging appends the other message's ids after the existing ones instead of replacing them;
      // duplicate ids are kept.
      nodeIds_.Add(other.nodeIds_);
      if (other.SplatAlgorithm != default(global::Protogen.SplatAlgorithm)) {
        SplatAlgorithm = other.SplatAlgorithm;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends to the list, so repeated entries build up rather
            // than overwrite each other as scalar fields do.
            nodeIds_.AddEntriesFrom(ref input, _repeated_nodeIds_codec);
            break;
          }
          case 24: {
            SplatAlgorithm = (global::Protogen.SplatAlgorithm) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Returns the per-node splat messages for a request, together with its identifier and a status
  /// code.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetSplatsResponse : pb::IMessage<GetSplatsResponse>
      , pb::IBufferMessage
  {
    private static readonly pb::MessageParser<GetSplatsResponse> _parser = new pb::MessageParser<GetSplatsResponse>(() => new GetSplatsResponse());
    private pb::UnknownFieldSet _unknownFields;
    public static pb::MessageParser<GetSplatsResponse> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[28]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public GetSplatsResponse() {
    }

    public GetSplatsResponse(GetSplatsResponse other) : this() {
      requestIdentifier_ = other.requestIdentifier_;
      nodeSplats_ = other.nodeSplats_.Clone();
      statusCode_ = other.statusCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    public GetSplatsResponse Clone() {
      return new GetSplatsResponse(this);
    }

    public const int RequestIdentifierFieldNumber = 1;
    private string requestIdentifier_ = "";
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    public const int NodeSplatsFieldNumber = 2;
    private static readonly pb::FieldCodec<global::Protogen.NodeSplat> _repeated_nodeSplats_codec
        = pb::FieldCodec.ForMessage(18, global::Protogen.NodeSplat.Parser);
    private readonly pbc::RepeatedField<global::Protogen.NodeSplat> nodeSplats_ = new pbc::RepeatedField<global::Protogen.NodeSplat>();
    public pbc::RepeatedField<global::Protogen.NodeSplat> NodeSplats {
      get { return nodeSplats_; }
    }

    public const int StatusCodeFieldNumber = 3;
    private global::VpsFrontend.Protogen.StatusCode statusCode_;
    public global::VpsFrontend.Protogen.StatusCode StatusCode {
      get { return statusCode_; }
      set {
        statusCode_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as GetSplatsResponse);
    }
    public bool Equals(GetSplatsResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if(!nodeSplats_.Equals(other.nodeSplats_)) return false;
      if (StatusCode != other.StatusCode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }
    public override int GetHashCode() {
      int hash = 1;
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      // The list's hash always goes into the result, even when the list is empty.
      hash ^= nodeSplats_.GetHashCode();
      if (StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) hash ^= StatusCode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (RequestIdentifier.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      // Elements are written in list order, each as tag 18, a length varint and the encoded
      // message.
      nodeSplats_.WriteTo(ref output, _repeated_nodeSplats_codec);
      if (StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) {
        // The status code is field 3 here, so its tag is 24, unlike UploadMapDataResponse, where
        // it is field 2 with tag 16.
        output.WriteRawTag(24);
        output.WriteEnum((int) StatusCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      // Each element costs one tag byte plus a length varint plus the message's own size; the
      // whole sum is 0 for an empty list.
      size += nodeSplats_.CalculateSize(_repeated_nodeSplats_codec);
      if (StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }
    public void MergeFrom(GetSplatsResponse other) {
      if (other == null) {
        return;
      }
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Merging appends the other response's splats rather than replacing the current ones.
      nodeSplats_.Add(other.nodeSplats_);
      if (other.StatusCode != default(global::VpsFrontend.Protogen.StatusCode)) {
        StatusCode = other.StatusCode;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 parses one embedded message and appends it, so splats
            // split across several chunks of input build up in arrival order.
            nodeSplats_.AddEntriesFrom(ref input, _repeated_nodeSplats_codec);
            break;
          }
          case 24: {
            StatusCode = (global::VpsFrontend.Protogen.StatusCode) input.ReadEnum();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
