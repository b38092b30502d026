/*
 * Defines two protobuf message classes for the Google.Protobuf runtime. SessionState holds one
 * session identifier string. LocalizationRequest holds a request identifier, repeated frames,
 * coordinate spaces and tags, an algorithm choice, an optional nested SessionState, an access
 * token, a visibility level, metadata text and two flags. Each class writes through WriteTo into
 * its IBufferMessage InternalWriteTo, and reads through MergeFrom or its static Parser into
 * InternalMergeFrom. Fields at their default value are left off the wire, so CalculateSize and
 * InternalWriteTo must skip exactly the same cases, and tags the code does not recognize are kept
 * and written back after the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace VpsFrontend.Protogen {

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class SessionState : pb::IMessage<SessionState>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser whose factory builds a fresh empty SessionState for each parse, so parsed
    /// instances never share state; Parser below exposes it, as in
    /// SessionState.Parser.ParseFrom(bytes).
    /// </summary>
    private static readonly pb::MessageParser<SessionState> _parser = new pb::MessageParser<SessionState>(() => new SessionState());
    /// <summary>
    /// Holds fields read from the wire whose tags this class does not handle; it stays null until
    /// one arrives, and every method below checks for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<SessionState> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up message type index 0 in the descriptor owned by VpsFrontendApiReflection;
      // LocalizationRequest uses index 1, so each index must match that message's position there.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Explicit interface member, so code holding only an IMessage reaches the same static
      // descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SessionState() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SessionState(SessionState other) : this() {
      // The string is shared rather than duplicated, which is harmless since C# strings are
      // immutable; the unknown-field set is cloned, so later merges into the copy leave the source
      // alone.
      sessionId_ = other.sessionId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public SessionState Clone() {
      return new SessionState(this);
    }

    /// <summary>Field number for the "session_id" field.</summary>
    public const int SessionIdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string and never becomes null, since the setter rejects null; the empty
    /// string is also the value that is left off the wire.
    /// </summary>
    private string sessionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string SessionId {
      get { return sessionId_; }
      set {
        // Passing null throws ArgumentNullException, which keeps the Length checks in GetHashCode,
        // InternalWriteTo and CalculateSize from failing on null.
        sessionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a SessionState, and the typed overload
      // then returns false.
      return Equals(other as SessionState);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(SessionState other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Ordinal string comparison; after it, a message carrying unknown fields still differs from
      // one without them even when the ids match.
      if (SessionId != other.SessionId) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-empty values, so an empty message hashes to 1, and equal
      // messages hash alike because the same fields are compared in Equals.
      int hash = 1;
      if (SessionId.Length != 0) hash ^= SessionId.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text, which the debugger display attribute on the class also
      // shows.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to InternalWriteTo below through the library's buffer-based writer.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (SessionId.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10. An empty id
        // writes nothing, and a reader then keeps its own empty default.
        output.WriteRawTag(10);
        output.WriteString(SessionId);
      }
      if (_unknownFields != null) {
        // Unknown fields go after the known ones, so fields from a sender that this code cannot
        // read survive a parse-and-write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (SessionId.Length != 0) {
        // One byte for tag 10 plus the length prefix and the UTF-8 bytes; for "abc" that is 1 + 1
        // + 3 = 5. This must skip the same empty case as InternalWriteTo or the size will not
        // match the bytes written.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(SessionId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(SessionState other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only a non-empty id overwrites this one, so a merge can never clear a set id back to
      // empty.
      if (other.SessionId.Length != 0) {
        SessionId = other.SessionId;
      }
      // Combines both unknown-field sets, so unread data from either message is kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads the stream via InternalMergeFrom below; fields already set are kept unless the input
      // carries new values for them.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; every other tag selects
      // one field to read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag other than 10, including field 1 sent with a different wire type, is stored
            // in the unknown-field set instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If field 1 appears more than once, the last value read wins.
            SessionId = input.ReadString();
            break;
          }
        }
      }
    }
  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class LocalizationRequest : pb::IMessage<LocalizationRequest>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Same parser pattern as SessionState: each parse starts from a new empty request.
    /// </summary>
    private static readonly pb::MessageParser<LocalizationRequest> _parser = new pb::MessageParser<LocalizationRequest>(() => new LocalizationRequest());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<LocalizationRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Message type index 1 in the same descriptor that SessionState reads at index 0.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public LocalizationRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public LocalizationRequest(LocalizationRequest other) : this() {
      requestIdentifier_ = other.requestIdentifier_;
      // Each repeated field gets its own RepeatedField through Clone, so adding to or removing
      // from the copy's lists leaves the source's lists unchanged.
      frames_ = other.frames_.Clone();
      coordinateSpaces_ = other.coordinateSpaces_.Clone();
      localizationAlgorithm_ = other.localizationAlgorithm_;
      // The nested session state is deep-copied through its own Clone, or stays null when the
      // source has none.
      sessionState_ = other.sessionState_ != null ? other.sessionState_.Clone() : null;
      tags_ = other.tags_.Clone();
      accessToken_ = other.accessToken_;
      visibility_ = other.visibility_;
      // Strings, enums and bools are assigned directly; strings are immutable in C#, so sharing
      // them is harmless.
      arCommonMetadata_ = other.arCommonMetadata_;
      includeFastNodes_ = other.includeFastNodes_;
      useTopSpaces_ = other.useTopSpaces_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public LocalizationRequest Clone() {
      return new LocalizationRequest(this);
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 1;
    /// <summary>
    /// Empty by default and kept non-null by the setter; an empty identifier is not written.
    /// </summary>
    private string requestIdentifier_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "frames" field.</summary>
    public const int FramesFieldNumber = 2;
    /// <summary>
    /// Codec for field 2 using tag 18, which is (2 &lt;&lt; 3) | 2; each frame is written as its
    /// own length-delimited record and read back with Frame.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protogen.Frame> _repeated_frames_codec
        = pb::FieldCodec.ForMessage(18, global::Protogen.Frame.Parser);
    /// <summary>
    /// Readonly with only a getter, so callers change the list in place and can never replace it
    /// with null; an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::Protogen.Frame> frames_ = new pbc::RepeatedField<global::Protogen.Frame>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Protogen.Frame> Frames {
      get { return frames_; }
    }

    /// <summary>Field number for the "coordinate_spaces" field.</summary>
    public const int CoordinateSpacesFieldNumber = 3;
    /// <summary>
    /// Tag 26 is (3 &lt;&lt; 3) | 2 for field 3, one length-delimited record per coordinate space.
    /// </summary>
    private static readonly pb::FieldCodec<global::Protogen.CoordinateSpace> _repeated_coordinateSpaces_codec
        = pb::FieldCodec.ForMessage(26, global::Protogen.CoordinateSpace.Parser);
    private readonly pbc::RepeatedField<global::Protogen.CoordinateSpace> coordinateSpaces_ = new pbc::RepeatedField<global::Protogen.CoordinateSpace>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Protogen.CoordinateSpace> CoordinateSpaces {
      get { return coordinateSpaces_; }
    }

    /// <summary>Field number for the "localization_algorithm" field.</summary>
    public const int LocalizationAlgorithmFieldNumber = 4;
    /// <summary>
    /// Starts at the enum's zero value, which is the value treated as absent and left off the wire.
    /// </summary>
    private global::Protogen.LocalizationAlgorithm localizationAlgorithm_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Protogen.LocalizationAlgorithm LocalizationAlgorithm {
      get { return localizationAlgorithm_; }
      set {
        localizationAlgorithm_ = value;
      }
    }

    /// <summary>Field number for the "session_state" field.</summary>
    public const int SessionStateFieldNumber = 5;
    /// <summary>
    /// Null means no session state; the setter accepts null, which drops the nested message from
    /// output, hashing and equality.
    /// </summary>
    private global::VpsFrontend.Protogen.SessionState sessionState_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::VpsFrontend.Protogen.SessionState SessionState {
      get { return sessionState_; }
      set {
        sessionState_ = value;
      }
    }

    /// <summary>Field number for the "tags" field.</summary>
    public const int TagsFieldNumber = 6;
    /// <summary>
    /// Tag 50 is (6 &lt;&lt; 3) | 2; each string in the list becomes its own length-delimited field
    /// 6 entry.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_tags_codec
        = pb::FieldCodec.ForString(50);
    private readonly pbc::RepeatedField<string> tags_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<string> Tags {
      get { return tags_; }
    }

    /// <summary>Field number for the "access_token" field.</summary>
    public const int AccessTokenFieldNumber = 7;
    /// <summary>
    /// Empty by default and kept non-null by the setter below; an empty token is not written.
    /// </summary>
    private string accessToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string AccessToken {
      get { return accessToken_; }
      set {
        accessToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "visibility" field.</summary>
    public const int VisibilityFieldNumber = 8;
    /// <summary>
    /// Starts at NodeVisibility.Public, and Public is the value treated as absent: it is never
    /// written, and a reader that finds no field 8 keeps Public.
    /// </summary>
    private global::Protogen.NodeVisibility visibility_ = global::Protogen.NodeVisibility.Public;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Protogen.NodeVisibility Visibility {
      get { return visibility_; }
      set {
        visibility_ = value;
      }
    }

    /// <summary>Field number for the "ar_common_metadata" field.</summary>
    public const int ArCommonMetadataFieldNumber = 9;
    /// <summary>
    /// Empty by default and kept non-null; empty text is not written.
    /// </summary>
    private string arCommonMetadata_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ArCommonMetadata {
      get { return arCommonMetadata_; }
      set {
        arCommonMetadata_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "include_fast_nodes" field.</summary>
    public const int IncludeFastNodesFieldNumber = 10;
    /// <summary>
    /// False is the default and is never written; only true goes on the wire.
    /// </summary>
    private bool includeFastNodes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IncludeFastNodes {
      get { return includeFastNodes_; }
      set {
        includeFastNodes_ = value;
      }
    }

    /// <summary>Field number for the "use_top_spaces" field.</summary>
    public const int UseTopSpacesFieldNumber = 11;
    /// <summary>
    /// Same rule as IncludeFastNodes: only true is written.
    /// </summary>
    private bool useTopSpaces_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool UseTopSpaces {
      get { return useTopSpaces_; }
      set {
        useTopSpaces_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The as cast yields null for any object that is not a LocalizationRequest, so the typed
      // overload returns false.
      return Equals(other as LocalizationRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(LocalizationRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (RequestIdentifier != other.RequestIdentifier) return false;
      // RepeatedField equality compares elements pairwise in order, so the same frames in a
      // different order make two requests unequal.
      if(!frames_.Equals(other.frames_)) return false;
      if(!coordinateSpaces_.Equals(other.coordinateSpaces_)) return false;
      if (LocalizationAlgorithm != other.LocalizationAlgorithm) return false;
      // object.Equals counts two null session states as equal and a null against a non-null one as
      // unequal before it calls SessionState.Equals.
      if (!object.Equals(SessionState, other.SessionState)) return false;
      if(!tags_.Equals(other.tags_)) return false;
      if (AccessToken != other.AccessToken) return false;
      if (Visibility != other.Visibility) return false;
      if (ArCommonMetadata != other.ArCommonMetadata) return false;
      if (IncludeFastNodes != other.IncludeFastNodes) return false;
      if (UseTopSpaces != other.UseTopSpaces) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      // Repeated fields are hashed even when empty, while scalars join the hash only when they
      // differ from their default.
      hash ^= frames_.GetHashCode();
      hash ^= coordinateSpaces_.GetHashCode();
      if (LocalizationAlgorithm != default(global::Protogen.LocalizationAlgorithm)) hash ^= LocalizationAlgorithm.GetHashCode();
      if (sessionState_ != null) hash ^= SessionState.GetHashCode();
      hash ^= tags_.GetHashCode();
      if (AccessToken.Length != 0) hash ^= AccessToken.GetHashCode();
      // Visibility joins the hash only when it is not Public, the same default used in writing and
      // merging.
      if (Visibility != global::Protogen.NodeVisibility.Public) hash ^= Visibility.GetHashCode();
      if (ArCommonMetadata.Length != 0) hash ^= ArCommonMetadata.GetHashCode();
      if (IncludeFastNodes != false) hash ^= IncludeFastNodes.GetHashCode();
      if (UseTopSpaces != false) hash ^= UseTopSpaces.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the request as JSON text for logs and the debugger display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands off to InternalWriteTo below through the library's buffer-based writer.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (RequestIdentifier.Length != 0) {
        // Fields are written in ascending field-number order, 1 through 11, with each scalar
        // skipped at its default.
        output.WriteRawTag(10);
        output.WriteString(RequestIdentifier);
      }
      // The codec writes tag 18 before each frame; an empty list writes no bytes.
      frames_.WriteTo(ref output, _repeated_frames_codec);
      coordinateSpaces_.WriteTo(ref output, _repeated_coordinateSpaces_codec);
      if (LocalizationAlgorithm != default(global::Protogen.LocalizationAlgorithm)) {
        // Tag 32 is (4 << 3) | 0, a varint; the enum goes out as its integer value.
        output.WriteRawTag(32);
        output.WriteEnum((int) LocalizationAlgorithm);
      }
      if (sessionState_ != null) {
        // Tag 42 is (5 << 3) | 2, and WriteMessage puts the nested size before its bytes; a
        // present but empty SessionState still writes tag 42 with length 0, so a reader sees it as
        // set.
        output.WriteRawTag(42);
        output.WriteMessage(SessionState);
      }
      tags_.WriteTo(ref output, _repeated_tags_codec);
      if (AccessToken.Length != 0) {
        // Tag 58 is (7 << 3) | 2, a length-delimited string.
        output.WriteRawTag(58);
        output.WriteString(AccessToken);
      }
      if (Visibility != global::Protogen.NodeVisibility.Public) {
        // Tag 64 is (8 << 3) | 0, a varint holding the enum's integer value.
        output.WriteRawTag(64);
        output.WriteEnum((int) Visibility);
      }
      if (ArCommonMetadata.Length != 0) {
        // Tag 74 is (9 << 3) | 2, a length-delimited string.
        output.WriteRawTag(74);
        output.WriteString(ArCommonMetadata);
      }
      if (IncludeFastNodes != false) {
        // Tag 80 is (10 << 3) | 0; true is written as a one-byte varint.
        output.WriteRawTag(80);
        output.WriteBool(IncludeFastNodes);
      }
      if (UseTopSpaces != false) {
        // Tag 88 is (11 << 3) | 0, again a one-byte varint for true.
        output.WriteRawTag(88);
        output.WriteBool(UseTopSpaces);
      }
      if (_unknownFields != null) {
        // Unknown fields follow all known ones, so data this code cannot read survives a round
        // trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must add exactly the bytes InternalWriteTo produces, field by field, with the same default
      // checks.
      int size = 0;
      if (RequestIdentifier.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      // The codecs add a tag byte and a length prefix for each element.
      size += frames_.CalculateSize(_repeated_frames_codec);
      size += coordinateSpaces_.CalculateSize(_repeated_coordinateSpaces_codec);
      if (LocalizationAlgorithm != default(global::Protogen.LocalizationAlgorithm)) {
        // One tag byte plus the varint size of the enum's integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) LocalizationAlgorithm);
      }
      if (sessionState_ != null) {
        // Tag byte plus the nested length prefix and body; a SessionState with id "abc" has a
        // 5-byte body, giving 1 + 1 + 5 = 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SessionState);
      }
      size += tags_.CalculateSize(_repeated_tags_codec);
      if (AccessToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessToken);
      }
      if (Visibility != global::Protogen.NodeVisibility.Public) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Visibility);
      }
      if (ArCommonMetadata.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ArCommonMetadata);
      }
      if (IncludeFastNodes != false) {
        // One byte for the tag plus one varint byte for true.
        size += 1 + 1;
      }
      if (UseTopSpaces != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(LocalizationRequest other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only a non-empty identifier overwrites, so a merge never clears one back to empty.
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Repeated fields are appended, not replaced: merging a request with 2 frames into one with
      // 3 leaves 5.
      frames_.Add(other.frames_);
      coordinateSpaces_.Add(other.coordinateSpaces_);
      if (other.LocalizationAlgorithm != default(global::Protogen.LocalizationAlgorithm)) {
        LocalizationAlgorithm = other.LocalizationAlgorithm;
      }
      // The nested session state is merged field by field into the existing one, which is first
      // created empty if absent, rather than being replaced.
      if (other.sessionState_ != null) {
        if (sessionState_ == null) {
          SessionState = new global::VpsFrontend.Protogen.SessionState();
        }
        SessionState.MergeFrom(other.SessionState);
      }
      tags_.Add(other.tags_);
      if (other.AccessToken.Length != 0) {
        AccessToken = other.AccessToken;
      }
      // Only a non-Public visibility overwrites, so a source left at Public never resets this one.
      if (other.Visibility != global::Protogen.NodeVisibility.Public) {
        Visibility = other.Visibility;
      }
      if (other.ArCommonMetadata.Length != 0) {
        ArCommonMetadata = other.ArCommonMetadata;
      }
      // Only true is copied; a false in the source never clears a true here.
      if (other.IncludeFastNodes != false) {
        IncludeFastNodes = other.IncludeFastNodes;
      }
      if (other.UseTopSpaces != false) {
        UseTopSpaces = other.UseTopSpaces;
      }
      // Combines both unknown-field sets so unread data from either request is kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads the stream via InternalMergeFrom below, adding to any values already present.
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
            // Unrecognized tags, including a known field number sent with another wire type, are
            // kept instead of failing the parse.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // Each tag 18 record appends one frame, so frames accumulate in the order read.
            frames_.AddEntriesFrom(ref input, _repeated_frames_codec);
            break;
          }
          case 26: {
            coordinateSpaces_.AddEntriesFrom(ref input, _repeated_coordinateSpaces_codec);
            break;
          }
          case 32: {
            // The integer read is cast straight to the enum; C# enums hold any int, so a number
            // with no named member is kept and written back unchanged.
            LocalizationAlgorithm = (global::Protogen.LocalizationAlgorithm) input.ReadEnum();
            break;
          }
          case 42: {
            // If field 5 repeats in the input, later occurrences merge into the session state
            // already read, matching the rule in MergeFrom.
            if (sessionState_ == null) {
              SessionState = new global::VpsFrontend.Protogen.SessionState();
            }
            input.ReadMessage(SessionState);
            break;
          }
          case 50: {
            // Each tag 50 record appends one string.
            tags_.AddEntriesFrom(ref input, _repeated_tags_codec);
            break;
          }
          case 58: {
            AccessToken = input.ReadString();
            break;
          }
          case 64: {
            // Enum read the same way as field 4; an explicit Public here looks the same as an
            // absent field afterwards.
            Visibility = (global::Protogen.NodeVisibility) input.ReadEnum();
            break;
          }
          case 74: {
            ArCommonMetadata = input.ReadString();
            break;
          }
          case 80: {
            // If the flag repeats in the input, the last value read wins.
            IncludeFastNodes = input.ReadBool();
            break;
          }
          case 88: {
            // Same last-value-wins rule as field 10.
            UseTopSpaces = input.ReadBool();
            break;
          }
        }
      }
    }
  }

}

#endregion


#pragma warning restore 1591, 0612, 3021
