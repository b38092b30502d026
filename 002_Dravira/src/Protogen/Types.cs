/*
 * Three protobuf message types for managed poses live here: a creation input holding an identifier
 * and a Transform, a localization record tying a node identifier to a Transform with a confidence,
 * and a creation result pairing a ManagedPose with an optional ManagedPoseStatus. All three
 * classes work the same way. Parsing enters through Parser or MergeFrom(CodedInputStream), which
 * hand control to InternalMergeFrom. Writing enters through WriteTo, which hands control to
 * InternalWriteTo, and CalculateSize returns the byte count that the write produces. Fields
 * holding their default (empty string, zero, null message) are left off the wire and never
 * overwrite anything on merge, while unrecognised tags are kept and written back out.
 */
using System;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace Protogen
{
  #region Messages

  /// <summary>
  /// Contains input for creating managed poses.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ManagedPoseCreationInput : IMessage<ManagedPoseCreationInput>, IBufferMessage {
    /// <summary>
    /// The shared parser's factory makes an empty instance for each parse, and Parser.ParseFrom
    /// then fills it through InternalMergeFrom. Instances carry the input for creating a managed
    /// pose: an identifier and the Transform from the managed pose to client tracking.
    /// </summary>
    private static readonly MessageParser<ManagedPoseCreationInput> _parser = new MessageParser<ManagedPoseCreationInput>(() => new ManagedPoseCreationInput());
    /// <summary>
    /// Holds fields read under tags this class has no case for. It stays null until such a tag
    /// appears, so the write, size, equality and hash steps each check for null first.
    /// </summary>
    private UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static MessageParser<ManagedPoseCreationInput> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the shared TypesReflection message
      // list, which reflection-based tools such as the JSON formatter read.
      get { return global::Protogen.TypesReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPoseCreationInput() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPoseCreationInput(ManagedPoseCreationInput other) : this() {
      // The string is assigned directly because .NET strings are immutable. The nested Transform
      // goes through its own Clone, so the copy and the source do not share that object, and a
      // null Transform stays null.
      identifier_ = other.identifier_;
      managedPoseToClientTracking_ = other.managedPoseToClientTracking_ != null ? other.managedPoseToClientTracking_.Clone() : null;
      // Unknown fields are cloned too, so later merges into the copy leave the source's set
      // untouched.
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPoseCreationInput Clone() {
      return new ManagedPoseCreationInput(this);
    }

    /// <summary>Field number for the "identifier" field.</summary>
    public const int IdentifierFieldNumber = 1;
    private string identifier_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Identifier {
      get { return identifier_; }
      set {
        // A null value is rejected with an ArgumentNullException. The empty string stands for
        // unset: the field starts empty, and writing and merging treat an empty identifier as
        // absent.
        identifier_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "managed_pose_to_client_tracking" field.</summary>
    public const int ManagedPoseToClientTrackingFieldNumber = 2;
    private Transform managedPoseToClientTracking_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Transform ManagedPoseToClientTracking {
      get { return managedPoseToClientTracking_; }
      set {
        // Unlike the string field, null is accepted here. Null clears the nested message, so it is
        // neither written nor counted in the size.
        managedPoseToClientTracking_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Any object of another type becomes null through the as cast and so compares unequal.
      return Equals(other as ManagedPoseCreationInput);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ManagedPoseCreationInput other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value. The Transform goes through object.Equals, so two null transforms
      // match, but a null one against a set one does not.
      if (Identifier != other.Identifier) return false;
      if (!object.Equals(ManagedPoseToClientTracking, other.ManagedPoseToClientTracking)) return false;
      // Unknown fields take part, so two messages with identical known fields but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in the hash of each field that differs from its default. A
      // field left unset and one explicitly set to its default therefore hash the same, just as
      // they serialize the same.
      int hash = 1;
      if (Identifier.Length != 0) hash ^= Identifier.GetHashCode();
      if (managedPoseToClientTracking_ != null) hash ^= ManagedPoseToClientTracking.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo through the IBufferMessage interface.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output) {
      // Each tag packs (field number << 3) | wire type. Tag 10 is field 1 length-delimited and tag
      // 18 is field 2 length-delimited. Known fields are written in ascending number order, and
      // only when they are not at their default.
      if (Identifier.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Identifier);
      }
      if (managedPoseToClientTracking_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ManagedPoseToClientTracking);
      }
      if (_unknownFields != null) {
        // Unknown fields go after the known ones, so data from unrecognised tags survives a
        // parse-then-write round trip.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each tag here fits in one byte, hence the 1. ComputeStringSize adds a length prefix to the
      // UTF-8 byte count, so "abc" costs 1 + 1 + 3 = 5 bytes.
      if (Identifier.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(Identifier);
      // ComputeMessageSize counts the nested message's length prefix plus the nested message's own
      // CalculateSize.
      if (managedPoseToClientTracking_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ManagedPoseToClientTracking);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ManagedPoseCreationInput other) {
      // Merging from null changes nothing.
      if (other == null) {
        return;
      }
      // Only a non-empty identifier overwrites, so merging a message whose identifier is empty
      // keeps the current one.
      if (other.Identifier.Length != 0) {
        Identifier = other.Identifier;
      }
      if (other.managedPoseToClientTracking_ != null) {
        // A nested message is merged field by field into the existing instance, which is created
        // first if absent, rather than being replaced outright.
        if (managedPoseToClientTracking_ == null) {
          ManagedPoseToClientTracking = new Transform();
        }
        ManagedPoseToClientTracking.MergeFrom(other.ManagedPoseToClientTracking);
      }
      // UnknownFieldSet.MergeFrom returns the combined set, so the result has to be stored back.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom over the input.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input) {
      uint tag;
      // ReadTag yields 0 at the end of the message or input, which ends the loop. If tag 10
      // appears twice, the last string read wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag without a case is stored in the unknown fields rather than failing the
            // parse. This includes a known field number arriving with a different wire type, such
            // as 11.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            Identifier = input.ReadString();
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the Transform already read instead of replacing it.
            if (managedPoseToClientTracking_ == null) {
              ManagedPoseToClientTracking = new Transform();
            }
            input.ReadMessage(ManagedPoseToClientTracking);
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Contains information about where a managed pose was localized.
  /// Localization is generally when we explicitly look towards pose, for instance
  /// through a visual relocalization technique
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Localization : IMessage<Localization>, IBufferMessage {
    /// <summary>
    /// The parser builds instances that record where a managed pose was localized: a node
    /// identifier, the Transform from client tracking to that node, and a confidence value.
    /// </summary>
    private static readonly MessageParser<Localization> _parser = new MessageParser<Localization>(() => new Localization());
    private UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static MessageParser<Localization> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Same lookup by position in the TypesReflection message list as the other classes, one
      // entry further on.
      get { return global::Protogen.TypesReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Localization() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Localization(Localization other) : this() {
      nodeIdentifier_ = other.nodeIdentifier_;
      // The Transform is cloned unless null, while the double confidence is a value type, so plain
      // assignment copies it.
      clientTrackingToNodeTransform_ = other.clientTrackingToNodeTransform_ != null ? other.clientTrackingToNodeTransform_.Clone() : null;
      confidence_ = other.confidence_;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Localization Clone() {
      return new Localization(this);
    }

    /// <summary>Field number for the "node_identifier" field.</summary>
    public const int NodeIdentifierFieldNumber = 1;
    private string nodeIdentifier_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string NodeIdentifier {
      get { return nodeIdentifier_; }
      set {
        // A null value throws, and the empty string is the unset value that writing and merging
        // skip.
        nodeIdentifier_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "client_tracking_to_node_transform" field.</summary>
    public const int ClientTrackingToNodeTransformFieldNumber = 2;
    private Transform clientTrackingToNodeTransform_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public Transform ClientTrackingToNodeTransform {
      get { return clientTrackingToNodeTransform_; }
      set {
        // Null is accepted and clears the transform, leaving it out of the output.
        clientTrackingToNodeTransform_ = value;
      }
    }

    /// <summary>Field number for the "confidence" field.</summary>
    public const int ConfidenceFieldNumber = 3;
    private double confidence_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public double Confidence {
      get { return confidence_; }
      set {
        // Any double is accepted, including NaN and negative numbers, because no range is checked
        // here.
        confidence_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as Localization);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(Localization other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (NodeIdentifier != other.NodeIdentifier) return false;
      if (!object.Equals(ClientTrackingToNodeTransform, other.ClientTrackingToNodeTransform)) return false;
      // Confidence compares by bit pattern. A NaN therefore equals a NaN with the same bits, and
      // 0.0 and -0.0 are unequal here even though == treats them as equal.
      if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Confidence, other.Confidence)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (NodeIdentifier.Length != 0) hash ^= NodeIdentifier.GetHashCode();
      if (clientTrackingToNodeTransform_ != null) hash ^= ClientTrackingToNodeTransform.GetHashCode();
      // Zero contributes nothing to the hash. The bitwise hash keeps the hash in step with the
      // bitwise comparison used by Equals.
      if (Confidence != 0D) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Confidence);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output) {
      if (NodeIdentifier.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(NodeIdentifier);
      }
      if (clientTrackingToNodeTransform_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ClientTrackingToNodeTransform);
      }
      // Tag 25 is field 3 with the 64-bit wire type. The check uses !=, and -0.0 == 0.0 in C#, so
      // -0.0 is also omitted and reads back as plain 0.
      if (Confidence != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(Confidence);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (NodeIdentifier.Length != 0) size += 1 + CodedOutputStream.ComputeStringSize(NodeIdentifier);
      if (clientTrackingToNodeTransform_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ClientTrackingToNodeTransform);
      // A set confidence always adds 9 bytes: one tag byte plus the fixed eight bytes of a double.
      if (Confidence != 0D) size += 1 + 8;
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(Localization other) {
      if (other == null) {
        return;
      }
      // An empty node identifier in the source never clears the current one.
      if (other.NodeIdentifier.Length != 0) {
        NodeIdentifier = other.NodeIdentifier;
      }
      if (other.clientTrackingToNodeTransform_ != null) {
        if (clientTrackingToNodeTransform_ == null) {
          ClientTrackingToNodeTransform = new Transform();
        }
        ClientTrackingToNodeTransform.MergeFrom(other.ClientTrackingToNodeTransform);
      }
      // A zero confidence in the source cannot be told apart from an unset one, so it never
      // overwrites. For example, merging a message with Confidence 0 into one holding 0.8 leaves
      // 0.8.
      if (other.Confidence != 0D) {
        Confidence = other.Confidence;
      }
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom over the input.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input) {
      uint tag;
      // The loop reads until ReadTag returns 0. Unrecognised tags go to the unknown fields, and
      // repeated scalar tags keep the last value read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            NodeIdentifier = input.ReadString();
            break;
          }
          case 18: {
            // A second tag 18 merges into the existing Transform rather than replacing it.
            if (clientTrackingToNodeTransform_ == null) {
              ClientTrackingToNodeTransform = new Transform();
            }
            input.ReadMessage(ClientTrackingToNodeTransform);
            break;
          }
          case 25: {
            // ReadDouble takes the fixed eight bytes that tag 25's wire type promises.
            Confidence = input.ReadDouble();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Contains a managed pose, and an optional status
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ManagedPoseCreation : IMessage<ManagedPoseCreation>, IBufferMessage {
    /// <summary>
    /// The parser builds instances that pair a ManagedPose with an optional ManagedPoseStatus. Both
    /// nested fields may be null, and a null one is simply absent on the wire.
    /// </summary>
    private static readonly MessageParser<ManagedPoseCreation> _parser = new MessageParser<ManagedPoseCreation>(() => new ManagedPoseCreation());
    private UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static MessageParser<ManagedPoseCreation> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Same descriptor lookup by position as the other two classes.
      get { return global::Protogen.TypesReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPoseCreation() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPoseCreation(ManagedPoseCreation other) : this() {
      // Both nested messages are cloned through their own Clone unless null, so the copy owns
      // separate instances.
      managedPose_ = other.managedPose_ != null ? other.managedPose_.Clone() : null;
      status_ = other.status_ != null ? other.status_.Clone() : null;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPoseCreation Clone() {
      return new ManagedPoseCreation(this);
    }

    /// <summary>Field number for the "managed_pose" field.</summary>
    public const int ManagedPoseFieldNumber = 1;
    private ManagedPose managedPose_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPose ManagedPose {
      get { return managedPose_; }
      set {
        // Null is accepted and removes the pose from the output.
        managedPose_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 2;
    private ManagedPoseStatus status_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ManagedPoseStatus Status {
      get { return status_; }
      set {
        // Null is accepted, and a null status is how the optional status is left out.
        status_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ManagedPoseCreation);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ManagedPoseCreation other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals lets two null poses, or two null statuses, count as equal, while a null
      // against a set message does not.
      if (!object.Equals(ManagedPose, other.ManagedPose)) return false;
      if (!object.Equals(Status, other.Status)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Each nested message adds its hash only when present, starting from 1 as in the other
      // classes.
      if (managedPose_ != null) hash ^= ManagedPose.GetHashCode();
      if (status_ != null) hash ^= Status.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output) {
      // Tag 10 carries the pose and tag 18 the status. Both are length-delimited, and each is
      // written only when non-null.
      if (managedPose_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(ManagedPose);
      }
      if (status_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Status);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Each present nested message costs one tag byte plus its length prefix and encoded body.
      if (managedPose_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(ManagedPose);
      if (status_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(Status);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ManagedPoseCreation other) {
      if (other == null) {
        return;
      }
      // Nested messages are merged into existing instances, which are created first if missing, so
      // fields already set here survive unless the source sets them.
      if (other.managedPose_ != null) {
        if (managedPose_ == null) {
          ManagedPose = new ManagedPose();
        }
        ManagedPose.MergeFrom(other.ManagedPose);
      }
      if (other.status_ != null) {
        if (status_ == null) {
          Status = new ManagedPoseStatus();
        }
        Status.MergeFrom(other.Status);
      }
      // The combined unknown-field set is stored back because the merge returns it.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      // ReadRawMessage drives InternalMergeFrom over the input.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input) {
      uint tag;
      // Reading stops when ReadTag returns 0. Tags other than 10 and 18 are kept as unknown
      // fields.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // The pose instance is created on first sight of tag 10. A repeated tag 10 merges into
            // that same instance.
            if (managedPose_ == null) {
              ManagedPose = new ManagedPose();
            }
            input.ReadMessage(ManagedPose);
            break;
          }
          case 18: {
            if (status_ == null) {
              Status = new ManagedPoseStatus();
            }
            // ReadMessage reads the length prefix and then parses the status only within that many
            // bytes.
            input.ReadMessage(Status);
            break;
          }
        }
      }
    }
  }
  #endregion
}
