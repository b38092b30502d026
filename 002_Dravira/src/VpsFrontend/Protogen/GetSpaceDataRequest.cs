/*
 * Defines the GetSpaceDataRequest protobuf message and converts it to and from the protobuf wire
 * format. The message carries a request identifier string and a list of space identifier strings.
 * Serialization goes from WriteTo into InternalWriteTo, and CalculateSize predicts the same byte
 * count. Parsing goes from Parser or MergeFrom into InternalMergeFrom, which reads tags until the
 * input ends. Tags the message does not recognize are kept in an unknown-field set, so they
 * survive a parse and re-serialize round trip. Equality, hashing and merging treat an empty
 * identifier as unset, matching proto3's rule that default values are not written.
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
  /// This request is used to obtain space data (described
  /// via the SpaceData message in vps.proto).
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetSpaceDataRequest : pb::IMessage<GetSpaceDataRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One shared parser whose factory makes a fresh empty message for every parse, so parsed
    /// instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<GetSpaceDataRequest> _parser = new pb::MessageParser<GetSpaceDataRequest>(() => new GetSpaceDataRequest());
    /// <summary>
    /// Stays null until InternalMergeFrom reads an unrecognized tag or MergeFrom brings in unknown
    /// fields, so each use checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetSpaceDataRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by this message's position in the file descriptor's message list,
      // so the index must match where the message sits in that list.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Exposes the static descriptor through IMessage, so code that holds only the interface can
      // still reach the reflection data.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetSpaceDataRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetSpaceDataRequest(GetSpaceDataRequest other) : this() {
      // Strings are immutable, so sharing the reference is enough. The list is cloned so that
      // adding to or removing from one message's list leaves the other unchanged.
      requestIdentifier_ = other.requestIdentifier_;
      spaceIdentifiers_ = other.spaceIdentifiers_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetSpaceDataRequest Clone() {
      return new GetSpaceDataRequest(this);
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 1;

    /// <summary>
    /// The empty string is the default and means unset: it is not written to the wire and does not
    /// overwrite a value in MergeFrom.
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
        // Rejects null with an ArgumentNullException, so the field is never null and the Length
        // checks elsewhere cannot throw; assign an empty string to clear it.
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "space_identifiers" field.</summary>
    public const int SpaceIdentifiersFieldNumber = 2;

    /// <summary>
    /// Tag 18 is field 2 with wire type 2 (length-delimited): (2 &lt;&lt; 3) | 2 = 18. Each list
    /// entry is written with its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_spaceIdentifiers_codec
        = pb::FieldCodec.ForString(18);
    private readonly pbc::RepeatedField<string> spaceIdentifiers_ = new pbc::RepeatedField<string>();
    /// <summary>
    /// *
    /// The identifier of a space (as defined in SpaceData) for which
    /// to rebuild local VPS data. For example, if a VPS is defined
    /// in geo pose space, this corresponds to the SPP identifier
    /// of the ESRI scene.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> SpaceIdentifiers {
      // There is no setter, so callers change this list in place; the backing field is readonly
      // and never null.
      get { return spaceIdentifiers_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetSpaceDataRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetSpaceDataRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order. The list comparison is element by element and
      // depends on order, so ["a", "b"] and ["b", "a"] are not equal.
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if(!spaceIdentifiers_.Equals(other.spaceIdentifiers_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // An empty identifier adds nothing to the hash, the same rule InternalWriteTo uses for
      // writing it.
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      hash ^= spaceIdentifiers_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Passes the work to InternalWriteTo through the buffer-based writer.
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
      // Writes nothing for an empty list. Unknown fields are written after all known ones.
      spaceIdentifiers_.WriteTo(ref output, _repeated_spaceIdentifiers_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        // One byte for tag 10 plus the length prefix and the UTF-8 bytes; for "abc" that is 1 + (1
        // + 3) = 5. This total must agree with what InternalWriteTo writes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      size += spaceIdentifiers_.CalculateSize(_repeated_spaceIdentifiers_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetSpaceDataRequest other) {
      if (other == null) {
        return;
      }
      // Only a non-empty identifier overwrites, so merging a message with an empty identifier
      // keeps the current one.
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // The list is appended to, not replaced: merging ["b"] into ["a"] gives ["a", "b"].
      spaceIdentifiers_.Add(other.spaceIdentifiers_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parses into this instance without clearing it first, so existing values are merged with
      // the input.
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
            // Any tag other than 10 or 18 is stored in the unknown-field set rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If tag 10 appears more than once, the last value wins.
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each occurrence of tag 18 appends one string, so entries build up in wire order.
            spaceIdentifiers_.AddEntriesFrom(ref input, _repeated_spaceIdentifiers_codec);
            break;
          }
        }
      }
    }
  }

}

#endregion Designer generated code
