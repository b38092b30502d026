/*
 * Defines two protobuf message classes for a mesh exchange. GetMeshRequest carries a node id, a
 * mesh type, an access token, metadata text, an export format and a request identifier.
 * GetMeshResponse carries four byte payloads, an optional anchor pose, a request identifier and a
 * status code. Each class serializes through InternalWriteTo, sized by CalculateSize, and parses
 * through InternalMergeFrom, reached from the static Parser or MergeFrom(CodedInputStream). Fields
 * the class does not recognize are kept in _unknownFields so they survive a read-and-write round
 * trip. Fields holding their proto3 default (empty string or bytes, zero enum, null message) are
 * skipped on write, ignored by MergeFrom and left out of the hash.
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
  /// Request for mesh data.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetMeshRequest : pb::IMessage<GetMeshRequest>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory creates an empty GetMeshRequest for each parse; the parser then
    /// fills that instance through InternalMergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<GetMeshRequest> _parser = new pb::MessageParser<GetMeshRequest>(() => new GetMeshRequest());
    /// <summary>
    /// Holds fields read from input whose tags no case below handles; it stays null until the first
    /// such field arrives, so every use either checks for null or passes it to a static
    /// UnknownFieldSet helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetMeshRequest> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 selects this message from the file descriptor's message list; the index must match
      // the message order in that descriptor, or reflection and JSON formatting will describe the
      // wrong type.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetMeshRequest() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetMeshRequest(GetMeshRequest other) : this() {
      // Strings and enum values are assigned directly because strings are immutable; the unknown
      // field set is cloned so later merges into the copy do not change the source.
      nodeId_ = other.nodeId_;
      meshType_ = other.meshType_;
      accessToken_ = other.accessToken_;
      arCommonMetadata_ = other.arCommonMetadata_;
      meshExportFormat_ = other.meshExportFormat_;
      requestIdentifier_ = other.requestIdentifier_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetMeshRequest Clone() {
      // Produces an independent copy through the copy constructor above.
      return new GetMeshRequest(this);
    }

    /// <summary>Field number for the "node_id" field.</summary>
    public const int NodeIdFieldNumber = 1;
    /// <summary>
    /// An empty string is the proto3 default and means absent: it is not written, not hashed and
    /// does not overwrite in MergeFrom.
    /// </summary>
    private string nodeId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string NodeId {
      get { return nodeId_; }
      set {
        // Rejects null with ArgumentNullException, which keeps the Length checks in the other
        // methods from failing on a null string.
        nodeId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "mesh_type" field.</summary>
    public const int MeshTypeFieldNumber = 2;
    /// <summary>
    /// Defaults to Unspecified (0), the value treated as not set throughout this class.
    /// </summary>
    private global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType meshType_ = global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType.Unspecified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType MeshType {
      get { return meshType_; }
      set {
        // No range check: any int cast to MeshType is stored, including numbers read from the wire
        // that match no declared member.
        meshType_ = value;
      }
    }

    /// <summary>Field number for the "access_token" field.</summary>
    public const int AccessTokenFieldNumber = 3;
    private string accessToken_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string AccessToken {
      get { return accessToken_; }
      set {
        accessToken_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ar_common_metadata" field.</summary>
    public const int ArCommonMetadataFieldNumber = 4;
    private string arCommonMetadata_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ArCommonMetadata {
      get { return arCommonMetadata_; }
      set {
        arCommonMetadata_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "mesh_export_format" field.</summary>
    public const int MeshExportFormatFieldNumber = 5;
    /// <summary>
    /// The export format enum comes from another namespace but follows the same rule: Unspecified
    /// counts as absent.
    /// </summary>
    private global::Protogen.MeshExportFormat meshExportFormat_ = global::Protogen.MeshExportFormat.Unspecified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Protogen.MeshExportFormat MeshExportFormat {
      get { return meshExportFormat_; }
      set {
        meshExportFormat_ = value;
      }
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 6;
    private string requestIdentifier_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetMeshRequest);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetMeshRequest other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Known fields compare by value in declaration order, and the first difference ends the
      // check.
      if (NodeId != other.NodeId) return false;
      if (MeshType != other.MeshType) return false;
      if (AccessToken != other.AccessToken) return false;
      if (ArCommonMetadata != other.ArCommonMetadata) return false;
      if (MeshExportFormat != other.MeshExportFormat) return false;
      if (RequestIdentifier != other.RequestIdentifier) return false;
      // Unknown fields must match too, so two messages with equal known fields but different
      // unrecognized data are not equal; two null sets compare equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a message with every field at its
      // default hashes to 1; because Equals checks the same fields, equal messages produce equal
      // hashes.
      int hash = 1;
      if (NodeId.Length != 0) hash ^= NodeId.GetHashCode();
      if (MeshType != global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType.Unspecified) hash ^= MeshType.GetHashCode();
      if (AccessToken.Length != 0) hash ^= AccessToken.GetHashCode();
      if (ArCommonMetadata.Length != 0) hash ^= ArCommonMetadata.GetHashCode();
      if (MeshExportFormat != global::Protogen.MeshExportFormat.Unspecified) hash ^= MeshExportFormat.GetHashCode();
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Returns JSON text for debugging, which the DebuggerDisplay attribute on the class also
      // shows; it is not the binary wire form.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Passes this message to the buffer-based writer, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (NodeId.Length != 0) {
        // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(NodeId);
      }
      if (MeshType != global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType.Unspecified) {
        // Tag 16 is field 2 with wire type 0 (varint): (2 << 3) | 0 = 16; the enum is written as
        // its int value.
        output.WriteRawTag(16);
        output.WriteEnum((int) MeshType);
      }
      if (AccessToken.Length != 0) {
        // Tag 26 is field 3, length-delimited: (3 << 3) | 2.
        output.WriteRawTag(26);
        output.WriteString(AccessToken);
      }
      if (ArCommonMetadata.Length != 0) {
        // Tag 34 is field 4, length-delimited: (4 << 3) | 2.
        output.WriteRawTag(34);
        output.WriteString(ArCommonMetadata);
      }
      if (MeshExportFormat != global::Protogen.MeshExportFormat.Unspecified) {
        // Tag 40 is field 5 as a varint: (5 << 3) | 0.
        output.WriteRawTag(40);
        output.WriteEnum((int) MeshExportFormat);
      }
      if (RequestIdentifier.Length != 0) {
        // Tag 50 is field 6, length-delimited: (6 << 3) | 2.
        output.WriteRawTag(50);
        output.WriteString(RequestIdentifier);
      }
      if (_unknownFields != null) {
        // Unrecognized fields are written after all known fields.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must mirror InternalWriteTo branch for branch. Each branch adds one byte for the tag,
      // since every field number here is below 16, plus the encoded value; for NodeId "abc" that
      // is 1 + (1 length byte + 3) = 5 bytes.
      int size = 0;
      if (NodeId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NodeId);
      }
      if (MeshType != global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType.Unspecified) {
        // An enum costs its varint size, so HighresSemantic (2) adds 1 + 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MeshType);
      }
      if (AccessToken.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(AccessToken);
      }
      if (ArCommonMetadata.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ArCommonMetadata);
      }
      if (MeshExportFormat != global::Protogen.MeshExportFormat.Unspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) MeshExportFormat);
      }
      if (RequestIdentifier.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetMeshRequest other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so merging can never reset a field to empty or
      // Unspecified; to clear a field, set the property directly.
      if (other.NodeId.Length != 0) {
        NodeId = other.NodeId;
      }
      if (other.MeshType != global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType.Unspecified) {
        MeshType = other.MeshType;
      }
      if (other.AccessToken.Length != 0) {
        AccessToken = other.AccessToken;
      }
      if (other.ArCommonMetadata.Length != 0) {
        ArCommonMetadata = other.ArCommonMetadata;
      }
      if (other.MeshExportFormat != global::Protogen.MeshExportFormat.Unspecified) {
        MeshExportFormat = other.MeshExportFormat;
      }
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      // Unknown fields from both messages are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Existing values are not cleared first, so parsing into an instance that is already filled
      // merges the input over it.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a field seen twice keeps its
      // last value because each case simply assigns.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags with no case are stored rather than dropped, and this includes a known field
            // number arriving with a different wire type, such as field 1 as a varint (tag 8).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            NodeId = input.ReadString();
            break;
          }
          case 16: {
            // The enum is read as an int and cast without validation, so unknown numbers are kept
            // as they are.
            MeshType = (global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType) input.ReadEnum();
            break;
          }
          case 26: {
            AccessToken = input.ReadString();
            break;
          }
          case 34: {
            ArCommonMetadata = input.ReadString();
            break;
          }
          case 40: {
            MeshExportFormat = (global::Protogen.MeshExportFormat) input.ReadEnum();
            break;
          }
          case 50: {
            RequestIdentifier = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the GetMeshRequest message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Mesh variants a request can name. Unspecified (0) is the default and is never written;
      /// OriginalName keeps the .proto spelling for reflection and JSON.
      /// </summary>
      public enum MeshType {
        [pbr::OriginalName("UNSPECIFIED")] Unspecified = 0,
        [pbr::OriginalName("HIGHRES_RGB")] HighresRgb = 1,
        [pbr::OriginalName("HIGHRES_SEMANTIC")] HighresSemantic = 2,
        [pbr::OriginalName("DECIMATED_RGB")] DecimatedRgb = 3,
        [pbr::OriginalName("DECIMATED_SEMANTIC")] DecimatedSemantic = 4,
        [pbr::OriginalName("TEXTURED")] Textured = 5,
        [pbr::OriginalName("HIGHRES_COVERAGE")] HighresCoverage = 6,
        [pbr::OriginalName("DECIMATED_COVERAGE")] DecimatedCoverage = 7,
        [pbr::OriginalName("MEGAMODE_RGB")] MegamodeRgb = 8,
        [pbr::OriginalName("MEGAMODE_TEXTURED")] MegamodeTextured = 9,
      }

    }
    #endregion

  }

  /// <summary>
  /// Response message containing mesh data.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class GetMeshResponse : pb::IMessage<GetMeshResponse>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser that creates an empty GetMeshResponse for each parse.
    /// </summary>
    private static readonly pb::MessageParser<GetMeshResponse> _parser = new pb::MessageParser<GetMeshResponse>(() => new GetMeshResponse());
    /// <summary>
    /// Unrecognized input fields, null until the first one is read.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<GetMeshResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 6 selects this message from the same descriptor list, so it must stay in step with
      // that order.
      get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetMeshResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetMeshResponse(GetMeshResponse other) : this() {
      // ByteString and string values are immutable and shared by reference; only the anchor is
      // cloned, so changes to the copy's MeshAnchor do not reach the source.
      meshData_ = other.meshData_;
      textureData_ = other.textureData_;
      convertedMeshData_ = other.convertedMeshData_;
      gltfBinaryData_ = other.gltfBinaryData_;
      // A null anchor stays null in the copy, so an absent pose stays absent.
      meshAnchor_ = other.meshAnchor_ != null ? other.meshAnchor_.Clone() : null;
      requestIdentifier_ = other.requestIdentifier_;
      statusCode_ = other.statusCode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public GetMeshResponse Clone() {
      return new GetMeshResponse(this);
    }

    /// <summary>Field number for the "mesh_data" field.</summary>
    public const int MeshDataFieldNumber = 1;
    /// <summary>
    /// An empty ByteString means absent; like the other byte fields, it is skipped on write when
    /// empty.
    /// </summary>
    private pb::ByteString meshData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString MeshData {
      get { return meshData_; }
      set {
        meshData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "texture_data" field.</summary>
    public const int TextureDataFieldNumber = 2;
    private pb::ByteString textureData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString TextureData {
      get { return textureData_; }
      set {
        textureData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "converted_mesh_data" field.</summary>
    public const int ConvertedMeshDataFieldNumber = 3;
    private pb::ByteString convertedMeshData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString ConvertedMeshData {
      get { return convertedMeshData_; }
      set {
        convertedMeshData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "gltf_binary_data" field.</summary>
    public const int GltfBinaryDataFieldNumber = 4;
    private pb::ByteString gltfBinaryData_ = pb::ByteString.Empty;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pb::ByteString GltfBinaryData {
      get { return gltfBinaryData_; }
      set {
        gltfBinaryData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "mesh_anchor" field.</summary>
    public const int MeshAnchorFieldNumber = 5;
    /// <summary>
    /// A message field has no default instance: null means absent, and this is the only field here
    /// tested for null rather than for Length or Unspecified.
    /// </summary>
    private global::Protogen.ManagedPose meshAnchor_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Protogen.ManagedPose MeshAnchor {
      get { return meshAnchor_; }
      set {
        // Accepts null, which clears the anchor; unlike the string and byte setters there is no
        // null check.
        meshAnchor_ = value;
      }
    }

    /// <summary>Field number for the "request_identifier" field.</summary>
    public const int RequestIdentifierFieldNumber = 6;
    private string requestIdentifier_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string RequestIdentifier {
      get { return requestIdentifier_; }
      set {
        requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "status_code" field.</summary>
    public const int StatusCodeFieldNumber = 7;
    /// <summary>
    /// Defaults to StatusCodeUnspecified, which is treated as not set.
    /// </summary>
    private global::VpsFrontend.Protogen.StatusCode statusCode_ = global::VpsFrontend.Protogen.StatusCode.StatusCodeUnspecified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::VpsFrontend.Protogen.StatusCode StatusCode {
      get { return statusCode_; }
      set {
        statusCode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as GetMeshResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(GetMeshResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // ByteString equality compares content, not references, so two payloads read separately with
      // the same bytes are equal.
      if (MeshData != other.MeshData) return false;
      if (TextureData != other.TextureData) return false;
      if (ConvertedMeshData != other.ConvertedMeshData) return false;
      if (GltfBinaryData != other.GltfBinaryData) return false;
      // object.Equals returns true when both are null, false when only one is, and otherwise
      // defers to the anchor's own Equals.
      if (!object.Equals(MeshAnchor, other.MeshAnchor)) return false;
      if (RequestIdentifier != other.RequestIdentifier) return false;
      if (StatusCode != other.StatusCode) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (MeshData.Length != 0) hash ^= MeshData.GetHashCode();
      if (TextureData.Length != 0) hash ^= TextureData.GetHashCode();
      if (ConvertedMeshData.Length != 0) hash ^= ConvertedMeshData.GetHashCode();
      if (GltfBinaryData.Length != 0) hash ^= GltfBinaryData.GetHashCode();
      // Tests the backing field so that an absent anchor adds nothing to the hash.
      if (meshAnchor_ != null) hash ^= MeshAnchor.GetHashCode();
      if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
      if (StatusCode != global::VpsFrontend.Protogen.StatusCode.StatusCodeUnspecified) hash ^= StatusCode.GetHashCode();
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
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (MeshData.Length != 0) {
        // Tag 10 is field 1, length-delimited; the bytes are written with a length prefix.
        output.WriteRawTag(10);
        output.WriteBytes(MeshData);
      }
      if (TextureData.Length != 0) {
        // Tag 18 is field 2, length-delimited: (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteBytes(TextureData);
      }
      if (ConvertedMeshData.Length != 0) {
        // Tag 26 is field 3, length-delimited.
        output.WriteRawTag(26);
        output.WriteBytes(ConvertedMeshData);
      }
      if (GltfBinaryData.Length != 0) {
        // Tag 34 is field 4, length-delimited.
        output.WriteRawTag(34);
        output.WriteBytes(GltfBinaryData);
      }
      if (meshAnchor_ != null) {
        // Tag 42 is field 5, length-delimited: (5 << 3) | 2; the nested pose is written as a
        // length prefix followed by its own encoding.
        output.WriteRawTag(42);
        output.WriteMessage(MeshAnchor);
      }
      if (RequestIdentifier.Length != 0) {
        // Tag 50 is field 6, length-delimited.
        output.WriteRawTag(50);
        output.WriteString(RequestIdentifier);
      }
      if (StatusCode != global::VpsFrontend.Protogen.StatusCode.StatusCodeUnspecified) {
        // Tag 56 is field 7 as a varint: (7 << 3) | 0.
        output.WriteRawTag(56);
        output.WriteEnum((int) StatusCode);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (MeshData.Length != 0) {
        // A byte field costs a tag, a varint length and the data, so a 300-byte MeshData adds 1 +
        // 2 + 300 = 303 bytes, since 300 needs a two-byte varint.
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(MeshData);
      }
      if (TextureData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(TextureData);
      }
      if (ConvertedMeshData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(ConvertedMeshData);
      }
      if (GltfBinaryData.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeBytesSize(GltfBinaryData);
      }
      if (meshAnchor_ != null) {
        // The message size includes the anchor's length prefix and its own encoded size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MeshAnchor);
      }
      if (RequestIdentifier.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
      }
      if (StatusCode != global::VpsFrontend.Protogen.StatusCode.StatusCodeUnspecified) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusCode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(GetMeshResponse other) {
      if (other == null) {
        return;
      }
      // Each byte payload is replaced whole when the source's copy is non-empty; empty payloads in
      // the source leave the current ones in place.
      if (other.MeshData.Length != 0) {
        MeshData = other.MeshData;
      }
      if (other.TextureData.Length != 0) {
        TextureData = other.TextureData;
      }
      if (other.ConvertedMeshData.Length != 0) {
        ConvertedMeshData = other.ConvertedMeshData;
      }
      if (other.GltfBinaryData.Length != 0) {
        GltfBinaryData = other.GltfBinaryData;
      }
      // Unlike the scalar fields, the anchor is merged field by field into the existing one, which
      // is created empty first if absent, so anchor fields missing from other keep their current
      // values.
      if (other.meshAnchor_ != null) {
        if (meshAnchor_ == null) {
          MeshAnchor = new global::Protogen.ManagedPose();
        }
        MeshAnchor.MergeFrom(other.MeshAnchor);
      }
      if (other.RequestIdentifier.Length != 0) {
        RequestIdentifier = other.RequestIdentifier;
      }
      if (other.StatusCode != global::VpsFrontend.Protogen.StatusCode.StatusCodeUnspecified) {
        StatusCode = other.StatusCode;
      }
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
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // Each byte field read replaces the previous value, so if the tag repeats, the last
            // value is kept.
            MeshData = input.ReadBytes();
            break;
          }
          case 18: {
            TextureData = input.ReadBytes();
            break;
          }
          case 26: {
            ConvertedMeshData = input.ReadBytes();
            break;
          }
          case 34: {
            GltfBinaryData = input.ReadBytes();
            break;
          }
          case 42: {
            // A repeated field 5 on the wire merges into the anchor read earlier instead of
            // replacing it, which matches MergeFrom.
            if (meshAnchor_ == null) {
              MeshAnchor = new global::Protogen.ManagedPose();
            }
            input.ReadMessage(MeshAnchor);
            break;
          }
          case 50: {
            RequestIdentifier = input.ReadString();
            break;
          }
          case 56: {
            // The status code is cast from its int without validation, so numbers outside the
            // declared members are kept as they are.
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
