/*
 * Defines the Node message: seventeen fields holding identifiers, a version, optional GPS
 * coordinates, lists of localization, mesh and splat algorithm enums, flags, a hierarchy level, an
 * optional replacing node, type and origin enums, and a list of data layers, together with their
 * protobuf binary encoding. Writing goes from WriteTo into InternalWriteTo, which emits only
 * fields with non-default values, in ascending field order. CalculateSize must count exactly the
 * bytes that InternalWriteTo writes. Parsing goes through Parser or MergeFrom(CodedInputStream)
 * into InternalMergeFrom, which dispatches on each wire tag and keeps unrecognised tags in
 * _unknownFields so they survive re-serialization. Equals, GetHashCode, the copy constructor and
 * MergeFrom(Node) each walk the same fields and must be kept in step whenever a field changes.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Protogen {

#region Messages
/// <summary>
/// The debugger shows the JSON from ToString(), and the nq specifier drops the surrounding quotes.
/// </summary>
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed class Node : pb::IMessage<Node>
    , pb::IBufferMessage
{
  /// <summary>
  /// One shared parser whose factory creates an empty Node for every parse; each parse then fills
  /// that fresh instance through InternalMergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<Node> _parser = new pb::MessageParser<Node>(() => new Node());
  /// <summary>
  /// Stays null until a tag that InternalMergeFrom does not handle is read or merged in; every use
  /// here either checks for null or goes through the UnknownFieldSet static helpers.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<Node> Parser { get { return _parser; } }

  /// <summary>Field number for the "identifier" field.</summary>
  public const int IdentifierFieldNumber = 1;
  /// <summary>
  /// String fields start as "" and their setters reject null, so every string field is non-null and
  /// the .Length checks elsewhere need no null test.
  /// </summary>
  private string identifier_ = "";

  /// <summary>Field number for the "version" field.</summary>
  public const int VersionFieldNumber = 2;
  private uint version_;

  /// <summary>Field number for the "gps" field.</summary>
  public const int GpsFieldNumber = 3;
  /// <summary>
  /// Null means the coordinates are absent; only a non-null value is written, hashed or merged.
  /// </summary>
  private global::Protogen.GPSCoordinates gps_;

  /// <summary>Field number for the "algorithm" field.</summary>
  public const int AlgorithmFieldNumber = 4;
  /// <summary>
  /// Tag 34 is field 4 with wire type 2 (4 &lt;&lt; 3 | 2), so the list is written packed: one
  /// length-delimited record holding every value as a varint. The lambdas convert between the enum
  /// and its int value.
  /// </summary>
  private static readonly pb::FieldCodec<global::Protogen.LocalizationAlgorithm> _repeated_algorithm_codec
      = pb::FieldCodec.ForEnum(34, x => (int) x, x => (global::Protogen.LocalizationAlgorithm) x);
  /// <summary>
  /// Readonly and exposed only through a getter, so callers edit this list in place rather than
  /// replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::Protogen.LocalizationAlgorithm> algorithm_ = new pbc::RepeatedField<global::Protogen.LocalizationAlgorithm>();

  /// <summary>Field number for the "spaceIdentifier" field.</summary>
  public const int SpaceIdentifierFieldNumber = 5;
  private string spaceIdentifier_ = "";

  /// <summary>Field number for the "private" field.</summary>
  public const int PrivateFieldNumber = 6;
  private bool private_;

  /// <summary>Field number for the "developerIdentifier" field.</summary>
  public const int DeveloperIdentifierFieldNumber = 7;
  private string developerIdentifier_ = "";

  /// <summary>Field number for the "wayspotIdentifier" field.</summary>
  public const int WayspotIdentifierFieldNumber = 8;
  private string wayspotIdentifier_ = "";

  /// <summary>Field number for the "meshes" field.</summary>
  public const int MeshesFieldNumber = 9;
  /// <summary>
  /// 74 = 9 &lt;&lt; 3 | 2, the packed tag for field 9.
  /// </summary>
  private static readonly pb::FieldCodec<global::Protogen.MeshAlgorithm> _repeated_meshes_codec
      = pb::FieldCodec.ForEnum(74, x => (int) x, x => (global::Protogen.MeshAlgorithm) x);
  private readonly pbc::RepeatedField<global::Protogen.MeshAlgorithm> meshes_ = new pbc::RepeatedField<global::Protogen.MeshAlgorithm>();

  /// <summary>Field number for the "hierarchyLevel" field.</summary>
  public const int HierarchyLevelFieldNumber = 10;
  private uint hierarchyLevel_;

  /// <summary>Field number for the "subspaceIdentifier" field.</summary>
  public const int SubspaceIdentifierFieldNumber = 11;
  private string subspaceIdentifier_ = "";

  /// <summary>Field number for the "replaced_by" field.</summary>
  public const int ReplacedByFieldNumber = 12;
  private global::Protogen.ReplacingNode replacedBy_;

  /// <summary>Field number for the "in_default_space" field.</summary>
  public const int InDefaultSpaceFieldNumber = 13;
  private bool inDefaultSpace_;

  /// <summary>Field number for the "splats" field.</summary>
  public const int SplatsFieldNumber = 14;
  /// <summary>
  /// 114 = 14 &lt;&lt; 3 | 2, the packed tag for field 14.
  /// </summary>
  private static readonly pb::FieldCodec<global::Protogen.SplatAlgorithm> _repeated_splats_codec
      = pb::FieldCodec.ForEnum(114, x => (int) x, x => (global::Protogen.SplatAlgorithm) x);
  private readonly pbc::RepeatedField<global::Protogen.SplatAlgorithm> splats_ = new pbc::RepeatedField<global::Protogen.SplatAlgorithm>();

  /// <summary>Field number for the "nodeType" field.</summary>
  public const int NodeTypeFieldNumber = 15;
  /// <summary>
  /// Undefined counts as the default, so a node of that type is never written or hashed, and it
  /// never overwrites another value in MergeFrom.
  /// </summary>
  private global::Protogen.NodeType nodeType_ = global::Protogen.NodeType.Undefined;

  /// <summary>Field number for the "nodeOrigin" field.</summary>
  public const int NodeOriginFieldNumber = 16;
  /// <summary>
  /// Unknown plays the same default role for the origin that Undefined plays for the type.
  /// </summary>
  private global::Protogen.NodeOriginType nodeOrigin_ = global::Protogen.NodeOriginType.Unknown;

  /// <summary>Field number for the "dataLayers" field.</summary>
  public const int DataLayersFieldNumber = 17;
  /// <summary>
  /// 138 = 17 &lt;&lt; 3 | 2. Each data layer becomes its own length-delimited record and is read
  /// back with NodeDataLayer.Parser. As a varint, 138 takes two bytes.
  /// </summary>
  private static readonly pb::FieldCodec<global::Protogen.NodeDataLayer> _repeated_dataLayers_codec
      = pb::FieldCodec.ForMessage(138, global::Protogen.NodeDataLayer.Parser);
  private readonly pbc::RepeatedField<global::Protogen.NodeDataLayer> dataLayers_ = new pbc::RepeatedField<global::Protogen.NodeDataLayer>();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Returns entry 9 of the message types listed in TypesReflection.Descriptor; that index must
    // match Node's position in that descriptor.
    get { return global::Protogen.TypesReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public Node() {
  }

  /// <summary>
  /// Strings and scalars are assigned directly because strings are immutable. The two sub-messages
  /// and the four repeated fields are cloned, so changing the copy's lists or sub-messages leaves
  /// other untouched.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public Node(Node other) : this() {
    identifier_ = other.identifier_;
    version_ = other.version_;
    // A null source stays null, so an absent field stays absent in the copy.
    gps_ = other.gps_ != null ? other.gps_.Clone() : null;
    algorithm_ = other.algorithm_.Clone();
    spaceIdentifier_ = other.spaceIdentifier_;
    private_ = other.private_;
    developerIdentifier_ = other.developerIdentifier_;
    wayspotIdentifier_ = other.wayspotIdentifier_;
    meshes_ = other.meshes_.Clone();
    hierarchyLevel_ = other.hierarchyLevel_;
    subspaceIdentifier_ = other.subspaceIdentifier_;
    replacedBy_ = other.replacedBy_ != null ? other.replacedBy_.Clone() : null;
    inDefaultSpace_ = other.inDefaultSpace_;
    splats_ = other.splats_.Clone();
    nodeType_ = other.nodeType_;
    nodeOrigin_ = other.nodeOrigin_;
    dataLayers_ = other.dataLayers_.Clone();
    // Carries over fields this class did not recognise, so the copy serializes the same bytes as
    // the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public Node Clone() {
    // Returns a deep copy built by the copy constructor above.
    return new Node(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string Identifier {
    get { return identifier_; }
    set {
      // ProtoPreconditions.CheckNotNull throws ArgumentNullException on null; to clear the field,
      // assign "".
      identifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Version {
    get { return version_; }
    set {
      version_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Protogen.GPSCoordinates Gps {
    get { return gps_; }
    set {
      // Assigning null removes the coordinates. The instance is stored as given, so later changes
      // to it show through this node.
      gps_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Protogen.LocalizationAlgorithm> Algorithm {
    // There is no setter, so the list is edited in place, for example node.Algorithm.Add(value).
    get { return algorithm_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string SpaceIdentifier {
    get { return spaceIdentifier_; }
    set {
      spaceIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Private {
    get { return private_; }
    set {
      private_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string DeveloperIdentifier {
    get { return developerIdentifier_; }
    set {
      developerIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string WayspotIdentifier {
    get { return wayspotIdentifier_; }
    set {
      wayspotIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Protogen.MeshAlgorithm> Meshes {
    get { return meshes_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint HierarchyLevel {
    get { return hierarchyLevel_; }
    set {
      hierarchyLevel_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public string SubspaceIdentifier {
    get { return subspaceIdentifier_; }
    set {
      subspaceIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Protogen.ReplacingNode ReplacedBy {
    get { return replacedBy_; }
    set {
      // Null removes the replacement; the instance is stored as given, as with Gps.
      replacedBy_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool InDefaultSpace {
    get { return inDefaultSpace_; }
    set {
      inDefaultSpace_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Protogen.SplatAlgorithm> Splats {
    get { return splats_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Protogen.NodeType NodeType {
    get { return nodeType_; }
    set {
      nodeType_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public global::Protogen.NodeOriginType NodeOrigin {
    get { return nodeOrigin_; }
    set {
      nodeOrigin_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Protogen.NodeDataLayer> DataLayers {
    get { return dataLayers_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    // An argument that is not a Node becomes null through `as` and so compares unequal.
    return Equals(other as Node);
  }

  /// <summary>
  /// Compares each field and returns at the first difference. Repeated fields compare element by
  /// element in order, and sub-messages use object.Equals, so two nulls match. Unknown fields count
  /// too, so a message that carries an extra unrecognised field is unequal.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(Node other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Identifier != other.Identifier) return false;
    if (Version != other.Version) return false;
    if (!object.Equals(Gps, other.Gps)) return false;
    if(!algorithm_.Equals(other.algorithm_)) return false;
    if (SpaceIdentifier != other.SpaceIdentifier) return false;
    if (Private != other.Private) return false;
    if (DeveloperIdentifier != other.DeveloperIdentifier) return false;
    if (WayspotIdentifier != other.WayspotIdentifier) return false;
    if(!meshes_.Equals(other.meshes_)) return false;
    if (HierarchyLevel != other.HierarchyLevel) return false;
    if (SubspaceIdentifier != other.SubspaceIdentifier) return false;
    if (!object.Equals(ReplacedBy, other.ReplacedBy)) return false;
    if (InDefaultSpace != other.InDefaultSpace) return false;
    if(!splats_.Equals(other.splats_)) return false;
    if (NodeType != other.NodeType) return false;
    if (NodeOrigin != other.NodeOrigin) return false;
    if(!dataLayers_.Equals(other.dataLayers_)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  /// <summary>
  /// Starts at 1 and XORs in the hash of each field that is not at its default, in line with
  /// Equals. For example, a Node with only Version = 5 hashes to 1 ^ 5 = 4, since a uint hashes to
  /// its own value.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    if (Identifier.Length != 0) hash ^= Identifier.GetHashCode();
    if (Version != 0) hash ^= Version.GetHashCode();
    if (gps_ != null) hash ^= Gps.GetHashCode();
    // Repeated fields are hashed even when they are empty, unlike the scalars above.
    hash ^= algorithm_.GetHashCode();
    if (SpaceIdentifier.Length != 0) hash ^= SpaceIdentifier.GetHashCode();
    if (Private != false) hash ^= Private.GetHashCode();
    if (DeveloperIdentifier.Length != 0) hash ^= DeveloperIdentifier.GetHashCode();
    if (WayspotIdentifier.Length != 0) hash ^= WayspotIdentifier.GetHashCode();
    hash ^= meshes_.GetHashCode();
    if (HierarchyLevel != 0) hash ^= HierarchyLevel.GetHashCode();
    if (SubspaceIdentifier.Length != 0) hash ^= SubspaceIdentifier.GetHashCode();
    if (replacedBy_ != null) hash ^= ReplacedBy.GetHashCode();
    if (InDefaultSpace != false) hash ^= InDefaultSpace.GetHashCode();
    hash ^= splats_.GetHashCode();
    if (NodeType != global::Protogen.NodeType.Undefined) hash ^= NodeType.GetHashCode();
    if (NodeOrigin != global::Protogen.NodeOriginType.Unknown) hash ^= NodeOrigin.GetHashCode();
    hash ^= dataLayers_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    // Produces diagnostic JSON; the debugger display uses the same text.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage routes into InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  /// <summary>
  /// Writes each present field in ascending field-number order, each preceded by its tag (field
  /// number &lt;&lt; 3 | wire type). Fields at their default (0, false, "", Undefined, Unknown,
  /// null) are skipped, so an all-default Node with no unknown fields writes zero bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (Identifier.Length != 0) {
      // 10 = 1 << 3 | 2: field 1, length-delimited.
      output.WriteRawTag(10);
      output.WriteString(Identifier);
    }
    if (Version != 0) {
      // 16 = 2 << 3 | 0: field 2 as a varint.
      output.WriteRawTag(16);
      output.WriteUInt32(Version);
    }
    if (gps_ != null) {
      // 26 = 3 << 3 | 2. WriteMessage writes the sub-message's length and then its bytes.
      output.WriteRawTag(26);
      output.WriteMessage(Gps);
    }
    // An empty list writes nothing; a non-empty list writes one packed record under tag 34.
    algorithm_.WriteTo(ref output, _repeated_algorithm_codec);
    if (SpaceIdentifier.Length != 0) {
      output.WriteRawTag(42);
      output.WriteString(SpaceIdentifier);
    }
    if (Private != false) {
      // 48 = 6 << 3 | 0: the bool is written as a one-byte varint.
      output.WriteRawTag(48);
      output.WriteBool(Private);
    }
    if (DeveloperIdentifier.Length != 0) {
      output.WriteRawTag(58);
      output.WriteString(DeveloperIdentifier);
    }
    if (WayspotIdentifier.Length != 0) {
      output.WriteRawTag(66);
      output.WriteString(WayspotIdentifier);
    }
    meshes_.WriteTo(ref output, _repeated_meshes_codec);
    if (HierarchyLevel != 0) {
      // 80 = 10 << 3 | 0.
      output.WriteRawTag(80);
      output.WriteUInt32(HierarchyLevel);
    }
    if (SubspaceIdentifier.Length != 0) {
      output.WriteRawTag(90);
      output.WriteString(SubspaceIdentifier);
    }
    if (replacedBy_ != null) {
      // 98 = 12 << 3 | 2.
      output.WriteRawTag(98);
      output.WriteMessage(ReplacedBy);
    }
    if (InDefaultSpace != false) {
      output.WriteRawTag(104);
      output.WriteBool(InDefaultSpace);
    }
    splats_.WriteTo(ref output, _repeated_splats_codec);
    if (NodeType != global::Protogen.NodeType.Undefined) {
      // 120 = 15 << 3 | 0, which still fits in one byte.
      output.WriteRawTag(120);
      output.WriteEnum((int) NodeType);
    }
    if (NodeOrigin != global::Protogen.NodeOriginType.Unknown) {
      // Field 16 gives 16 << 3 | 0 = 128, which as a varint takes two bytes, 0x80 then 0x01; hence
      // the two-argument raw tag.
      output.WriteRawTag(128, 1);
      output.WriteEnum((int) NodeOrigin);
    }
    dataLayers_.WriteTo(ref output, _repeated_dataLayers_codec);
    if (_unknownFields != null) {
      // Unrecognised fields are written last, after all known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  /// <summary>
  /// Adds tag length plus payload length for each field InternalWriteTo would write, using the same
  /// default checks. The two methods must agree, since a containing message writes this count as
  /// the length prefix in front of these bytes.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    int size = 0;
    if (Identifier.Length != 0) {
      // The 1 is tag byte 10. ComputeStringSize counts the length varint plus the UTF-8 bytes, so
      // "abc" gives 1 + 1 + 3 = 5.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Identifier);
    }
    if (Version != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Version);
    }
    if (gps_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Gps);
    }
    size += algorithm_.CalculateSize(_repeated_algorithm_codec);
    if (SpaceIdentifier.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SpaceIdentifier);
    }
    if (Private != false) {
      // One tag byte plus the bool varint, which is always a single byte.
      size += 1 + 1;
    }
    if (DeveloperIdentifier.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(DeveloperIdentifier);
    }
    if (WayspotIdentifier.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(WayspotIdentifier);
    }
    size += meshes_.CalculateSize(_repeated_meshes_codec);
    if (HierarchyLevel != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(HierarchyLevel);
    }
    if (SubspaceIdentifier.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(SubspaceIdentifier);
    }
    if (replacedBy_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReplacedBy);
    }
    if (InDefaultSpace != false) {
      size += 1 + 1;
    }
    size += splats_.CalculateSize(_repeated_splats_codec);
    if (NodeType != global::Protogen.NodeType.Undefined) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) NodeType);
    }
    if (NodeOrigin != global::Protogen.NodeOriginType.Unknown) {
      // The 2 covers the two-byte tag 0x80 0x01 used for field 16.
      size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) NodeOrigin);
    }
    // The repeated CalculateSize includes each element's tag, and here that tag is two bytes
    // because 138 exceeds 127.
    size += dataLayers_.CalculateSize(_repeated_dataLayers_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  /// <summary>
  /// Copies in only the other node's non-default scalars and strings, so a merge never resets a
  /// field to its default. For example, if this.Private is true and other.Private is false, Private
  /// stays true. A null other is a no-op.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(Node other) {
    if (other == null) {
      return;
    }
    if (other.Identifier.Length != 0) {
      Identifier = other.Identifier;
    }
    if (other.Version != 0) {
      Version = other.Version;
    }
    if (other.gps_ != null) {
      // Creates an empty target before merging, so the sub-message merges field by field and
      // other's instance is not shared.
      if (gps_ == null) {
        Gps = new global::Protogen.GPSCoordinates();
      }
      Gps.MergeFrom(other.Gps);
    }
    // Repeated fields are appended, not replaced: merging other's [A] into this [B] gives [B, A].
    algorithm_.Add(other.algorithm_);
    if (other.SpaceIdentifier.Length != 0) {
      SpaceIdentifier = other.SpaceIdentifier;
    }
    if (other.Private != false) {
      Private = other.Private;
    }
    if (other.DeveloperIdentifier.Length != 0) {
      DeveloperIdentifier = other.DeveloperIdentifier;
    }
    if (other.WayspotIdentifier.Length != 0) {
      WayspotIdentifier = other.WayspotIdentifier;
    }
    meshes_.Add(other.meshes_);
    if (other.HierarchyLevel != 0) {
      HierarchyLevel = other.HierarchyLevel;
    }
    if (other.SubspaceIdentifier.Length != 0) {
      SubspaceIdentifier = other.SubspaceIdentifier;
    }
    if (other.replacedBy_ != null) {
      if (replacedBy_ == null) {
        ReplacedBy = new global::Protogen.ReplacingNode();
      }
      // Same create-then-merge pattern as Gps, for the replacing node.
      ReplacedBy.MergeFrom(other.ReplacedBy);
    }
    if (other.InDefaultSpace != false) {
      InDefaultSpace = other.InDefaultSpace;
    }
    splats_.Add(other.splats_);
    if (other.NodeType != global::Protogen.NodeType.Undefined) {
      NodeType = other.NodeType;
    }
    if (other.NodeOrigin != global::Protogen.NodeOriginType.Unknown) {
      NodeOrigin = other.NodeOrigin;
    }
    // Data layers from other are appended after the existing ones.
    dataLayers_.Add(other.dataLayers_);
    // Combines unrecognised fields from both sides.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // ReadRawMessage runs InternalMergeFrom. Values read are merged over the current ones, so
    // parsing into a non-empty Node acts as a merge, not a reset.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    // Each tag is field number << 3 | wire type. ReadTag returns 0 at the end of the input or of
    // this message's bounds, which ends the loop.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Tags not listed here, including a known field number arriving with an unexpected wire
          // type such as 18, are kept as unknown fields instead of failing.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If a singular field occurs more than once, each later occurrence overwrites the
          // earlier one, so the last value wins.
          Identifier = input.ReadString();
          break;
        }
        case 16: {
          Version = input.ReadUInt32();
          break;
        }
        case 26: {
          // A second occurrence of field 3 merges into the instance created by the first.
          if (gps_ == null) {
            Gps = new global::Protogen.GPSCoordinates();
          }
          input.ReadMessage(Gps);
          break;
        }
        // 34 is the packed form and 32 the unpacked form, with one varint per tag. AddEntriesFrom
        // accepts either form and appends to the list.
        case 34:
        case 32: {
          algorithm_.AddEntriesFrom(ref input, _repeated_algorithm_codec);
          break;
        }
        case 42: {
          SpaceIdentifier = input.ReadString();
          break;
        }
        case 48: {
          Private = input.ReadBool();
          break;
        }
        case 58: {
          DeveloperIdentifier = input.ReadString();
          break;
        }
        case 66: {
          WayspotIdentifier = input.ReadString();
          break;
        }
        case 74:
        // 72 and 74 are the unpacked and packed tags for field 9, handled like field 4.
        case 72: {
          meshes_.AddEntriesFrom(ref input, _repeated_meshes_codec);
          break;
        }
        case 80: {
          HierarchyLevel = input.ReadUInt32();
          break;
        }
        case 90: {
          SubspaceIdentifier = input.ReadString();
          break;
        }
        case 98: {
          // As with Gps, repeated occurrences of field 12 merge into one ReplacingNode.
          if (replacedBy_ == null) {
            ReplacedBy = new global::Protogen.ReplacingNode();
          }
          input.ReadMessage(ReplacedBy);
          break;
        }
        case 104: {
          InDefaultSpace = input.ReadBool();
          break;
        }
        case 114:
        // 112 and 114 are the unpacked and packed tags for field 14.
        case 112: {
          splats_.AddEntriesFrom(ref input, _repeated_splats_codec);
          break;
        }
        case 120: {
          // The cast has no range check, so a number that NodeType does not define is kept as its
          // raw int value.
          NodeType = (global::Protogen.NodeType) input.ReadEnum();
          break;
        }
        // ReadTag returns the decoded varint, so the two bytes 0x80 0x01 arrive here as 128.
        case 128: {
          NodeOrigin = (global::Protogen.NodeOriginType) input.ReadEnum();
          break;
        }
        // Each occurrence of tag 138 parses one NodeDataLayer and appends it to the list.
        case 138: {
          dataLayers_.AddEntriesFrom(ref input, _repeated_dataLayers_codec);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code
