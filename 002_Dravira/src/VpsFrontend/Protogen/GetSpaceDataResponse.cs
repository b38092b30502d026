/*
 * Defines the GetSpaceDataResponse protobuf message and moves it to and from the protobuf wire
 * format. It holds the request identifier passed back to the caller, a StatusCode, and a list of
 * SpaceData messages. WriteTo leads into InternalWriteTo, and CalculateSize counts the same fields
 * in the same order. Parser and MergeFrom read tags in InternalMergeFrom until the input ends.
 * Scalar fields at their default (an empty identifier or a Success status) are not written, not
 * hashed, and do not overwrite values during a merge. Unrecognized fields are kept in an
 * unknown-field set and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VpsFrontend.Protogen {

  /// <summary>
  ///*
  /// This response is represents the response to a GetSpaceDataRequest.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetSpaceDataResponse : pb::IMessage<GetSpaceDataResponse>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser; its factory supplies an empty response for every parse.
    /// </summary>
    private static readonly pb::MessageParser<GetSpaceDataResponse> _parser = new pb::MessageParser<GetSpaceDataResponse>(() => new GetSpaceDataResponse());
    /// <summary>
    /// Null until an unrecognized tag is parsed or merged in; every use checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetSpaceDataResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Selects this message's descriptor by its position in the file descriptor's message list;
      // the index has to match that position.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds only an IMessage reach the static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetSpaceDataResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetSpaceDataResponse(GetSpaceDataResponse other) : this() {
      // The identifier string and the enum value can be shared as they are; only the list needs
      // its own copy.
      requestIdentifier_ = other.requestIdentifier_;
      statusCode_ = other.statusCode_;
      // The copy gets its own list, so adding or removing SpaceData entries in one response leaves
      // the other unchanged.
      spaceDataList_ = other.spaceDataList_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetSpaceDataResponse Clone() {
      return new GetSpaceDataResponse(this);
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 1;

    /// <summary>
    /// The empty default is not written on the wire, so a reader that finds no field 1 leaves it
    /// empty.
    /// </summary>
    private string requestIdentifier_ = "";
    /// <summary>
    /// *
    /// The identifer that was passed in via GetSpaceDataRequest.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        // Null throws an ArgumentNullException, so the identifier is never null and its Length can
        // always be read.
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status_code" field.</summary>
    public const int StatusCodeFieldNumber = 2;

    /// <summary>
    /// Success is the default value, so a Success status is never written, and a parse that finds
    /// no field 2 leaves Success in place.
    /// </summary>
    private global::VpsFrontend.Protogen.StatusCode statusCode_ = global::VpsFrontend.Protogen.StatusCode.Success;
    /// <summary>
    /// *
    /// The status (success/failure).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::VpsFrontend.Protogen.StatusCode StatusCode {
      get { return statusCode_; }
      set {
        statusCode_ = value;
      }
    }

    /// <summary>Field number for the "space_data_list" field.</summary>
    public const int SpaceDataListFieldNumber = 3;

    /// <summary>
    /// Tag 26 is field 3 with wire type 2: (3 &lt;&lt; 3) | 2 = 26. Each element is a
    /// length-delimited SpaceData message, read with SpaceData.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protogen.SpaceData> _repeated_spaceDataList_codec
        = pb::FieldCodec.ForMessage(26, global::Protogen.SpaceData.Parser);
    private readonly pbc::RepeatedField<global::Protogen.SpaceData> spaceDataList_ = new pbc::RepeatedField<global::Protogen.SpaceData>();
    /// <summary>
    /// *
    /// Contains the relevant space data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Protogen.SpaceData> SpaceDataList {
      // No setter: callers fill or clear this list in place, and it is never null.
      get { return spaceDataList_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetSpaceDataResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetSpaceDataResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Any differing field returns false. The SpaceData lists must match element by element and
      // in the same order.
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if (StatusCode != other.StatusCode) return false;
      if(!spaceDataList_.Equals(other.spaceDataList_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      // A Success status is left out of the hash, just as it is left off the wire.
      if (StatusCode != global::VpsFrontend.Protogen.StatusCode.Success) hash ^= StatusCode.GetHashCode();
      hash ^= spaceDataList_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Returns a JSON-style text for debugging; the DebuggerDisplay attribute on the class uses
      // it.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (RequestIdentifier.Length != 0) {
        // Tag 10 is field 1 with wire type 2: (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      if (StatusCode != global::VpsFrontend.Protogen.StatusCode.Success) {
        // Tag 16 is field 2 with wire type 0 (varint): (2 << 3) | 0 = 16; the enum is written as
        // its integer value.
        output.WriteRawTag(16);
        output.WriteEnum((int) StatusCode);
      }
      // Each SpaceData entry is written with tag 26 and a length prefix; an empty list writes
      // nothing.
      spaceDataList_.WriteTo(ref output, _repeated_spaceDataList_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        // One byte for tag 10, then the length prefix and the UTF-8 bytes; "id1" costs 1 + (1 + 3)
        // = 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      if (StatusCode != global::VpsFrontend.Protogen.StatusCode.Success) {
        // Tag 16 takes one byte and ComputeEnumSize gives the varint length of the value, so an
        // enum value of 1 costs 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusCode);
      }
      // For each element, this counts the tag byte, the length prefix and the element's own size,
      // matching what InternalWriteTo writes.
      size += spaceDataList_.CalculateSize(_repeated_spaceDataList_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetSpaceDataResponse other) {
      if (other == null) {
        return;
      }
      // An empty identifier in the other response does not clear this one.
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Only a non-Success status overwrites, so merging a Success response into one that holds a
      // failure keeps the failure.
      if (other.StatusCode != global::VpsFrontend.Protogen.StatusCode.Success) {
        StatusCode = other.StatusCode;
      }
      // Appends the other response's SpaceData entries after the existing ones.
      spaceDataList_.Add(other.spaceDataList_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads into this instance without resetting it, so the parsed fields merge with the current
      // ones.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // A tag of 0 means the input is exhausted.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognized tags go to the unknown-field set so they are written back out later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 16: {
            // ReadEnum returns an int, and the cast keeps numbers that have no named StatusCode
            // member rather than rejecting them.
            StatusCode = (global::VpsFrontend.Protogen.StatusCode) input.ReadEnum();
            break;
          }
          case 26: {
            // Each tag 26 entry is parsed as a SpaceData message and appended, so entries
            // accumulate in wire order.
            spaceDataList_.AddEntriesFrom(ref input, _repeated_spaceDataList_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
