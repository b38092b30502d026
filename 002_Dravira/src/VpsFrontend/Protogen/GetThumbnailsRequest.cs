/*
 * Defines the GetThumbnailsRequest protobuf message and converts it to and from the protobuf wire
 * format. It holds a request identifier, a list of node ID strings, and the NodeThumbnailType
 * wanted for each node. WriteTo hands off to InternalWriteTo, which writes fields 1, 2 and 3 in
 * order and then any unknown fields; CalculateSize must add up the same bytes. Parsing enters
 * through Parser or MergeFrom and runs InternalMergeFrom until the input ends. An empty identifier
 * and the Ground thumbnail type count as unset: they are not written, not hashed, and not copied
 * over existing values when merging.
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
  /// This request is used to obtain a thumbnail image for the given list of nodes.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetThumbnailsRequest : pb::IMessage<GetThumbnailsRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser whose factory creates an empty request for each parse.
    /// </summary>
    private static readonly pb::MessageParser<GetThumbnailsRequest> _parser = new pb::MessageParser<GetThumbnailsRequest>(() => new GetThumbnailsRequest());
    /// <summary>
    /// Null until a tag not handled by InternalMergeFrom is read or merged in; every use checks for
    /// null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetThumbnailsRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Finds the descriptor by this message's position in the file descriptor's message list, so
      // the index has to match that position.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[31]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Makes the static descriptor available through the IMessage interface.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetThumbnailsRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetThumbnailsRequest(GetThumbnailsRequest other) : this() {
      // The identifier string and the enum value are copied as they are; the node ID list is
      // cloned so the two requests do not share one list.
      requestIdentifier_ = other.requestIdentifier_;
      nodeIds_ = other.nodeIds_.Clone();
      thumbnailType_ = other.thumbnailType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetThumbnailsRequest Clone() {
      return new GetThumbnailsRequest(this);
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 1;

    /// <summary>
    /// The empty default is treated as unset everywhere: it is not written, not hashed, and not
    /// merged over a value.
    /// </summary>
    private string requestIdentifier_ = "";
    /// <summary>
    /// *
    /// An internal identifier that identifies the request, and is also
    /// sent back in the response.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        // Null throws an ArgumentNullException, so Length checks on the identifier are always safe
        // to make.
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "node_ids" field.</summary>
    public const int NodeIdsFieldNumber = 2;

    /// <summary>
    /// Tag 18 is field 2 with wire type 2: (2 &lt;&lt; 3) | 2 = 18. Each node ID is written as a
    /// separately tagged string.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_nodeIds_codec
        = pb::FieldCodec.ForString(18);
    private readonly pbc::RepeatedField<string> nodeIds_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// *
    /// The list of node IDs for which to retrieve thumbnail images.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> NodeIds {
      // Get-only: callers add or remove node IDs in place, and the list is never null.
      get { return nodeIds_; }
    }

    /// <summary>Field number for the "thumbnail_type" field.</summary>
    public const int ThumbnailTypeFieldNumber = 3;

    /// <summary>
    /// Ground is the default thumbnail type, so a request asking for Ground sends no field 3, and a
    /// reader that finds no field 3 gets Ground.
    /// </summary>
    private global::Protogen.NodeThumbnailType thumbnailType_ = global::Protogen.NodeThumbnailType.Ground;
    /// <summary>
    /// *
    /// A thumbnail to retrieve for each node.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Protogen.NodeThumbnailType ThumbnailType {
      get { return thumbnailType_; }
      set {
        thumbnailType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetThumbnailsRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetThumbnailsRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The node ID lists must match element by element and in the same order, so the same IDs
      // listed in another order make the requests unequal.
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if(!nodeIds_.Equals(other.nodeIds_)) return false;
      if (ThumbnailType != other.ThumbnailType) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are left out of the hash, consistent with how they are left off the wire.
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      hash ^= nodeIds_.GetHashCode();
      // Ground adds nothing to the hash because it is the default.
      if (ThumbnailType != global::Protogen.NodeThumbnailType.Ground) hash ^= ThumbnailType.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Gives a JSON-style text for debugging; the DebuggerDisplay attribute on the class shows
      // it.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Writing is done by InternalWriteTo through the buffer-based writer.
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
      // An empty node list writes nothing; otherwise each ID is written with tag 18.
      nodeIds_.WriteTo(ref output, _repeated_nodeIds_codec);
      if (ThumbnailType != global::Protogen.NodeThumbnailType.Ground) {
        // Tag 24 is field 3 with wire type 0 (varint): (3 << 3) | 0 = 24.
        output.WriteRawTag(24);
        output.WriteEnum((int) ThumbnailType);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        // One byte for tag 10, then the length prefix and the UTF-8 bytes; "r1" costs 1 + (1 + 2)
        // = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      // Each node ID adds its tag byte, length prefix and UTF-8 bytes.
      size += nodeIds_.CalculateSize(_repeated_nodeIds_codec);
      if (ThumbnailType != global::Protogen.NodeThumbnailType.Ground) {
        // Tag 24 takes one byte, plus the varint length of the enum's integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ThumbnailType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetThumbnailsRequest other) {
      if (other == null) {
        return;
      }
      // Merging a request with an empty identifier keeps the current identifier.
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Node IDs are appended: merging ["n2"] into ["n1"] gives ["n1", "n2"], and a duplicate ID
      // is added again rather than skipped.
      nodeIds_.Add(other.nodeIds_);
      // Only a type other than Ground overwrites, so a merged request whose type is Ground cannot
      // reset a type that is already set.
      if (other.ThumbnailType != global::Protogen.NodeThumbnailType.Ground) {
        ThumbnailType = other.ThumbnailType;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance as it stands, so any values already set are merged with the
      // input.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags other than 10, 18 and 24 are kept in the unknown-field set.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one node ID.
            nodeIds_.AddEntriesFrom(ref input, _repeated_nodeIds_codec);
            break;
          }
          case 24: {
            // ReadEnum gives an int; the cast keeps values that have no named NodeThumbnailType
            // member, and a later tag 24 replaces an earlier one.
            ThumbnailType = (global::Protogen.NodeThumbnailType) input.ReadEnum();
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
