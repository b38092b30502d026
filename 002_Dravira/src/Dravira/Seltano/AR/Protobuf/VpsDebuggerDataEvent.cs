/*
 * Defines a protobuf message that holds at most one of ten debugger event payloads at a time,
 * stored as a oneof. All ten typed properties share one object slot and one case tag, so setting
 * any of them replaces whatever payload was held before, and each getter returns null unless its
 * own case is active. Serialization runs from WriteTo into InternalWriteTo, which emits only the
 * active member under its one-byte tag, and CalculateSize must count exactly those bytes. Parsing
 * runs from MergeFrom(CodedInputStream) into InternalMergeFrom, which reads tags until the input
 * ends, merges repeated occurrences of the active member and keeps unrecognized fields in
 * _unknownFields so they are written back out.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::System.Collections.Generic;
using pbr = global::Google.Protobuf.Reflection;
using sc = global::System.Collections;
using scg = global::System.Collections.Generic;
namespace Dravira.Seltano.AR.Protobuf {

  #region Messages
  /// <summary>
  /// The debugger shows the JSON text built by ToString instead of the bare type name.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class VpsDebuggerDataEvent : pb::IMessage<VpsDebuggerDataEvent>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory yields an empty message with case None, which parsing then
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<VpsDebuggerDataEvent> _parser = new pb::MessageParser<VpsDebuggerDataEvent>(() => new VpsDebuggerDataEvent());
    /// <summary>
    /// Holds fields read from input whose tags this message does not recognize; it stays null until
    /// one is read or merged in, and it is written after the known member so a parse and write
    /// round trip keeps them.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for parsing, for example Parser.ParseFrom(bytes), which builds a new message
    /// through the factory above and fills it through InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<VpsDebuggerDataEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Picks the entry at index 13 of the message list in the reflection class's file descriptor,
      // so that index has to match this message's position in that list.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkVpsDebuggerReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // The explicit interface member forwards to the static descriptor, so both paths hand back
      // the same descriptor object.
      get { return Descriptor; }
    }

    /// <summary>
    /// A new message starts with case None, a null slot and no unknown fields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VpsDebuggerDataEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VpsDebuggerDataEvent(VpsDebuggerDataEvent other) : this() {
      // Only the active member is deep-cloned, so the copy shares no payload object with the
      // source; with case None no branch runs and the copy holds no payload.
      switch (other.VpsDebuggerEventCase) {
        case VpsDebuggerEventOneofCase.Start:
          Start = other.Start.Clone();
          break;
        case VpsDebuggerEventOneofCase.Anchor:
          Anchor = other.Anchor.Clone();
          break;
        case VpsDebuggerEventOneofCase.NetworkRequestState:
          NetworkRequestState = other.NetworkRequestState.Clone();
          break;
        case VpsDebuggerEventOneofCase.LocalizationUpdate:
          LocalizationUpdate = other.LocalizationUpdate.Clone();
          break;
        case VpsDebuggerEventOneofCase.Frame:
          Frame = other.Frame.Clone();
          break;
        case VpsDebuggerEventOneofCase.MapPoint2D:
          MapPoint2D = other.MapPoint2D.Clone();
          break;
        case VpsDebuggerEventOneofCase.VpsLocalizationStats:
          VpsLocalizationStats = other.VpsLocalizationStats.Clone();
          break;
        case VpsDebuggerEventOneofCase.SlickLocalizationStats:
          SlickLocalizationStats = other.SlickLocalizationStats.Clone();
          break;
        case VpsDebuggerEventOneofCase.GeoLocationTracking:
          GeoLocationTracking = other.GeoLocationTracking.Clone();
          break;
        case VpsDebuggerEventOneofCase.CustomData:
          CustomData = other.CustomData.Clone();
          break;
      }

      // Unknown fields are copied too, so an unrecognized field read into the source is still
      // written out by the copy.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VpsDebuggerDataEvent Clone() {
      // Delegates to the copy constructor, so the clone is deep for both the payload and the
      // unknown fields.
      return new VpsDebuggerDataEvent(this);
    }

    /// <summary>Field number for the "start" field.</summary>
    public const int StartFieldNumber = 1;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.Start Start {
      // Returns null whenever another member or no member is active, so this getter also works as
      // a case test; the cast holds because the slot only contains a Start while the case is
      // Start.
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Start ? (global::Dravira.Seltano.AR.Protobuf.Start) vpsDebuggerEvent_ : null; }
      set {
        // Overwrites the shared slot whatever member was active, so assigning Start drops any
        // Anchor, Frame or other payload held before.
        vpsDebuggerEvent_ = value;
        // Assigning null clears the whole oneof to None even when a different member was active;
        // for example, with Frame active, setting Start to null leaves Frame null as well.
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.Start;
      }
    }

    /// <summary>Field number for the "anchor" field.</summary>
    public const int AnchorFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.Anchor Anchor {
      // Same single-slot rule as Start: the getter yields null unless the case is Anchor.
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Anchor ? (global::Dravira.Seltano.AR.Protobuf.Anchor) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.Anchor;
      }
    }

    /// <summary>Field number for the "networkRequestState" field.</summary>
    public const int NetworkRequestStateFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.NetworkRequestState NetworkRequestState {
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.NetworkRequestState ? (global::Dravira.Seltano.AR.Protobuf.NetworkRequestState) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.NetworkRequestState;
      }
    }

    /// <summary>Field number for the "localizationUpdate" field.</summary>
    public const int LocalizationUpdateFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.LocalizationUpdate LocalizationUpdate {
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.LocalizationUpdate ? (global::Dravira.Seltano.AR.Protobuf.LocalizationUpdate) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.LocalizationUpdate;
      }
    }

    /// <summary>Field number for the "frame" field.</summary>
    public const int FrameFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.Frame Frame {
      // The getter returns the stored object itself rather than a copy, so changes made through it
      // change this message.
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Frame ? (global::Dravira.Seltano.AR.Protobuf.Frame) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.Frame;
      }
    }

    /// <summary>Field number for the "mapPoint2D" field.</summary>
    public const int MapPoint2DFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.MapPoint2D MapPoint2D {
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.MapPoint2D ? (global::Dravira.Seltano.AR.Protobuf.MapPoint2D) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.MapPoint2D;
      }
    }

    /// <summary>Field number for the "vpsLocalizationStats" field.</summary>
    public const int VpsLocalizationStatsFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.LocalizationStats VpsLocalizationStats {
      // VpsLocalizationStats and SlickLocalizationStats store the same LocalizationStats type, so
      // only the case value tells them apart; this getter returns null for an object set through
      // SlickLocalizationStats even though its type matches.
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.VpsLocalizationStats ? (global::Dravira.Seltano.AR.Protobuf.LocalizationStats) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.VpsLocalizationStats;
      }
    }

    /// <summary>Field number for the "slickLocalizationStats" field.</summary>
    public const int SlickLocalizationStatsFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.LocalizationStats SlickLocalizationStats {
      // Shares the LocalizationStats type with VpsLocalizationStats but is written under field
      // number 8 with tag 66, so moving an object between the two properties changes how it is
      // encoded.
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.SlickLocalizationStats ? (global::Dravira.Seltano.AR.Protobuf.LocalizationStats) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.SlickLocalizationStats;
      }
    }

    /// <summary>Field number for the "geoLocationTracking" field.</summary>
    public const int GeoLocationTrackingFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.GeoLocationTracking GeoLocationTracking {
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.GeoLocationTracking ? (global::Dravira.Seltano.AR.Protobuf.GeoLocationTracking) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.GeoLocationTracking;
      }
    }

    /// <summary>Field number for the "customData" field.</summary>
    public const int CustomDataFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.CustomData CustomData {
      // Last member of the oneof, field 10 with tag 82; its getter and setter follow the same
      // single-slot rule as the other nine.
      get { return vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.CustomData ? (global::Dravira.Seltano.AR.Protobuf.CustomData) vpsDebuggerEvent_ : null; }
      set {
        vpsDebuggerEvent_ = value;
        vpsDebuggerEventCase_ = value == null ? VpsDebuggerEventOneofCase.None : VpsDebuggerEventOneofCase.CustomData;
      }
    }

    /// <summary>
    /// Single storage slot for whichever member is active; its runtime type follows the case, and
    /// it is null exactly when the case is None.
    /// </summary>
    private object vpsDebuggerEvent_;
    /// <summary>Enum of possible cases for the "vpsDebuggerEvent" oneof.</summary>
    public enum VpsDebuggerEventOneofCase {
      /// <summary>
      /// None is 0 and every other value equals its member's field number, so Frame is 5 and
      /// CustomData is 10.
      /// </summary>
      None = 0,
      Start = 1,
      Anchor = 2,
      NetworkRequestState = 3,
      LocalizationUpdate = 4,
      Frame = 5,
      MapPoint2D = 6,
      VpsLocalizationStats = 7,
      SlickLocalizationStats = 8,
      GeoLocationTracking = 9,
      CustomData = 10,
    }
    /// <summary>
    /// Starting at None means a new message holds no payload and all ten getters return null.
    /// </summary>
    private VpsDebuggerEventOneofCase vpsDebuggerEventCase_ = VpsDebuggerEventOneofCase.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public VpsDebuggerEventOneofCase VpsDebuggerEventCase {
      // Read this before using a getter, since a getter alone returns null both for an inactive
      // member and for case None.
      get { return vpsDebuggerEventCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearVpsDebuggerEvent() {
      // Resets case and slot together, keeping the rule that the slot is null exactly when the
      // case is None.
      vpsDebuggerEventCase_ = VpsDebuggerEventOneofCase.None;
      vpsDebuggerEvent_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An argument of any other type becomes null through the as cast, which the typed overload
      // treats as unequal.
      return Equals(other as VpsDebuggerDataEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(VpsDebuggerDataEvent other) {
      // A null argument is never equal, and the same reference is equal without comparing any
      // field.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Getters return null for inactive members, so these checks compare only the active payloads
      // by value; two messages that both have case None pass all ten.
      if (!object.Equals(Start, other.Start)) return false;
      if (!object.Equals(Anchor, other.Anchor)) return false;
      if (!object.Equals(NetworkRequestState, other.NetworkRequestState)) return false;
      if (!object.Equals(LocalizationUpdate, other.LocalizationUpdate)) return false;
      if (!object.Equals(Frame, other.Frame)) return false;
      if (!object.Equals(MapPoint2D, other.MapPoint2D)) return false;
      if (!object.Equals(VpsLocalizationStats, other.VpsLocalizationStats)) return false;
      if (!object.Equals(SlickLocalizationStats, other.SlickLocalizationStats)) return false;
      if (!object.Equals(GeoLocationTracking, other.GeoLocationTracking)) return false;
      if (!object.Equals(CustomData, other.CustomData)) return false;
      if (VpsDebuggerEventCase != other.VpsDebuggerEventCase) return false;
      // Unknown fields take part in equality, so two messages with the same payload but different
      // unrecognized fields are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1, XORs in only the active member's hash and then the case number; for example,
      // an active Frame with hash h gives 1 ^ h ^ 5.
      int hash = 1;
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Start) hash ^= Start.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Anchor) hash ^= Anchor.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.NetworkRequestState) hash ^= NetworkRequestState.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.LocalizationUpdate) hash ^= LocalizationUpdate.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Frame) hash ^= Frame.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.MapPoint2D) hash ^= MapPoint2D.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.VpsLocalizationStats) hash ^= VpsLocalizationStats.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.SlickLocalizationStats) hash ^= SlickLocalizationStats.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.GeoLocationTracking) hash ^= GeoLocationTracking.GetHashCode();
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.CustomData) hash ^= CustomData.GetHashCode();
      // Mixing in the case number separates messages whose active members differ even when their
      // payload hashes coincide.
      hash ^= (int) vpsDebuggerEventCase_;
      // Unknown fields are mixed in only when present, in line with Equals also comparing them.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Produces JSON text for diagnostics, not the binary wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo below, which does the actual encoding.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // At most one of these ten blocks runs because each tests the single case field; with case
      // None only unknown fields, if any, are written.
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Start) {
        // Each tag is the field number times 8 plus wire type 2 for length-delimited data: 1*8+2 =
        // 10 here, up to 10*8+2 = 82 for CustomData, so every tag fits in one byte.
        output.WriteRawTag(10);
        // WriteMessage writes the submessage's length prefix before its body.
        output.WriteMessage(Start);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Anchor) {
        output.WriteRawTag(18);
        output.WriteMessage(Anchor);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.NetworkRequestState) {
        output.WriteRawTag(26);
        output.WriteMessage(NetworkRequestState);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.LocalizationUpdate) {
        output.WriteRawTag(34);
        output.WriteMessage(LocalizationUpdate);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Frame) {
        output.WriteRawTag(42);
        output.WriteMessage(Frame);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.MapPoint2D) {
        output.WriteRawTag(50);
        output.WriteMessage(MapPoint2D);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.VpsLocalizationStats) {
        output.WriteRawTag(58);
        output.WriteMessage(VpsLocalizationStats);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.SlickLocalizationStats) {
        output.WriteRawTag(66);
        output.WriteMessage(SlickLocalizationStats);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.GeoLocationTracking) {
        output.WriteRawTag(74);
        output.WriteMessage(GeoLocationTracking);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.CustomData) {
        output.WriteRawTag(82);
        output.WriteMessage(CustomData);
      }
      // Unknown fields go after the known member, in the order they were kept.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // The total has to equal the bytes InternalWriteTo emits, so any change to one side needs
      // the matching change on the other.
      int size = 0;
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Start) {
        // The 1 is the one-byte tag, and ComputeMessageSize counts the length prefix plus the
        // body, so a Start whose body is 20 bytes adds 1 + (1 + 20) = 22.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Start);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Anchor) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Anchor);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.NetworkRequestState) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NetworkRequestState);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.LocalizationUpdate) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LocalizationUpdate);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Frame) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Frame);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.MapPoint2D) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(MapPoint2D);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.VpsLocalizationStats) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(VpsLocalizationStats);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.SlickLocalizationStats) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SlickLocalizationStats);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.GeoLocationTracking) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(GeoLocationTracking);
      }
      if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.CustomData) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CustomData);
      }
      // Counts unknown fields only when some were kept, mirroring the write path.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(VpsDebuggerDataEvent other) {
      // Merging null does nothing and leaves case, payload and unknown fields as they were.
      if (other == null) {
        return;
      }
      // When other has case None no branch runs, so the oneof is untouched and only other's
      // unknown fields are merged below.
      switch (other.VpsDebuggerEventCase) {
        case VpsDebuggerEventOneofCase.Start:
          // The getter is null when this message holds a different member, so a fresh instance is
          // created and assigned, which switches the case and drops the old payload; only when
          // both messages hold Start are their contents merged field by field.
          if (Start == null) {
            Start = new global::Dravira.Seltano.AR.Protobuf.Start();
          }
          // Copies the fields set in other's Start into the instance this message now holds.
          Start.MergeFrom(other.Start);
          break;
        case VpsDebuggerEventOneofCase.Anchor:
          if (Anchor == null) {
            Anchor = new global::Dravira.Seltano.AR.Protobuf.Anchor();
          }
          Anchor.MergeFrom(other.Anchor);
          break;
        case VpsDebuggerEventOneofCase.NetworkRequestState:
          if (NetworkRequestState == null) {
            NetworkRequestState = new global::Dravira.Seltano.AR.Protobuf.NetworkRequestState();
          }
          NetworkRequestState.MergeFrom(other.NetworkRequestState);
          break;
        case VpsDebuggerEventOneofCase.LocalizationUpdate:
          if (LocalizationUpdate == null) {
            LocalizationUpdate = new global::Dravira.Seltano.AR.Protobuf.LocalizationUpdate();
          }
          LocalizationUpdate.MergeFrom(other.LocalizationUpdate);
          break;
        case VpsDebuggerEventOneofCase.Frame:
          if (Frame == null) {
            Frame = new global::Dravira.Seltano.AR.Protobuf.Frame();
          }
          Frame.MergeFrom(other.Frame);
          break;
        case VpsDebuggerEventOneofCase.MapPoint2D:
          if (MapPoint2D == null) {
            MapPoint2D = new global::Dravira.Seltano.AR.Protobuf.MapPoint2D();
          }
          MapPoint2D.MergeFrom(other.MapPoint2D);
          break;
        case VpsDebuggerEventOneofCase.VpsLocalizationStats:
          if (VpsLocalizationStats == null) {
            // Both stats branches create a LocalizationStats; assigning through this property is
            // what sets the case to VpsLocalizationStats rather than SlickLocalizationStats.
            VpsLocalizationStats = new global::Dravira.Seltano.AR.Protobuf.LocalizationStats();
          }
          VpsLocalizationStats.MergeFrom(other.VpsLocalizationStats);
          break;
        case VpsDebuggerEventOneofCase.SlickLocalizationStats:
          if (SlickLocalizationStats == null) {
            SlickLocalizationStats = new global::Dravira.Seltano.AR.Protobuf.LocalizationStats();
          }
          SlickLocalizationStats.MergeFrom(other.SlickLocalizationStats);
          break;
        case VpsDebuggerEventOneofCase.GeoLocationTracking:
          if (GeoLocationTracking == null) {
            GeoLocationTracking = new global::Dravira.Seltano.AR.Protobuf.GeoLocationTracking();
          }
          GeoLocationTracking.MergeFrom(other.GeoLocationTracking);
          break;
        case VpsDebuggerEventOneofCase.CustomData:
          if (CustomData == null) {
            CustomData = new global::Dravira.Seltano.AR.Protobuf.CustomData();
          }
          CustomData.MergeFrom(other.CustomData);
          break;
      }

      // Other's unknown fields are combined into this message's set, so unrecognized data from
      // both sides is kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage parses through InternalMergeFrom below, so reading into a message that
      // already holds data merges into it rather than starting over.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0079:Unnecessary suppression")]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the current input or message, which ends the loop; each
      // nonzero tag is handled fully before the next one is read.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          // Tags not listed below, including a known field number arriving with an unexpected wire
          // type, are kept in _unknownFields rather than dropped.
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A new builder is filled first and assigned afterwards, so the case changes only once
            // the submessage has been read.
            global::Dravira.Seltano.AR.Protobuf.Start subBuilder = new global::Dravira.Seltano.AR.Protobuf.Start();
            // When Start is already active its contents seed the builder, so two Start entries in
            // one input merge; if another member was active it is replaced, so the last member
            // seen in the input wins.
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Start) {
              subBuilder.MergeFrom(Start);
            }
            // Reads the length prefix and then the submessage's fields into the builder.
            input.ReadMessage(subBuilder);
            Start = subBuilder;
            break;
          }
          case 18: {
            global::Dravira.Seltano.AR.Protobuf.Anchor subBuilder = new global::Dravira.Seltano.AR.Protobuf.Anchor();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Anchor) {
              subBuilder.MergeFrom(Anchor);
            }
            input.ReadMessage(subBuilder);
            Anchor = subBuilder;
            break;
          }
          case 26: {
            global::Dravira.Seltano.AR.Protobuf.NetworkRequestState subBuilder = new global::Dravira.Seltano.AR.Protobuf.NetworkRequestState();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.NetworkRequestState) {
              subBuilder.MergeFrom(NetworkRequestState);
            }
            input.ReadMessage(subBuilder);
            NetworkRequestState = subBuilder;
            break;
          }
          case 34: {
            global::Dravira.Seltano.AR.Protobuf.LocalizationUpdate subBuilder = new global::Dravira.Seltano.AR.Protobuf.LocalizationUpdate();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.LocalizationUpdate) {
              subBuilder.MergeFrom(LocalizationUpdate);
            }
            input.ReadMessage(subBuilder);
            LocalizationUpdate = subBuilder;
            break;
          }
          case 42: {
            global::Dravira.Seltano.AR.Protobuf.Frame subBuilder = new global::Dravira.Seltano.AR.Protobuf.Frame();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.Frame) {
              subBuilder.MergeFrom(Frame);
            }
            input.ReadMessage(subBuilder);
            Frame = subBuilder;
            break;
          }
          case 50: {
            global::Dravira.Seltano.AR.Protobuf.MapPoint2D subBuilder = new global::Dravira.Seltano.AR.Protobuf.MapPoint2D();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.MapPoint2D) {
              subBuilder.MergeFrom(MapPoint2D);
            }
            input.ReadMessage(subBuilder);
            MapPoint2D = subBuilder;
            break;
          }
          case 58: {
            // Tags 58 and 66 both parse a LocalizationStats; the tag alone decides which property,
            // and therefore which case, receives it.
            global::Dravira.Seltano.AR.Protobuf.LocalizationStats subBuilder = new global::Dravira.Seltano.AR.Protobuf.LocalizationStats();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.VpsLocalizationStats) {
              subBuilder.MergeFrom(VpsLocalizationStats);
            }
            input.ReadMessage(subBuilder);
            VpsLocalizationStats = subBuilder;
            break;
          }
          case 66: {
            global::Dravira.Seltano.AR.Protobuf.LocalizationStats subBuilder = new global::Dravira.Seltano.AR.Protobuf.LocalizationStats();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.SlickLocalizationStats) {
              subBuilder.MergeFrom(SlickLocalizationStats);
            }
            input.ReadMessage(subBuilder);
            SlickLocalizationStats = subBuilder;
            break;
          }
          case 74: {
            global::Dravira.Seltano.AR.Protobuf.GeoLocationTracking subBuilder = new global::Dravira.Seltano.AR.Protobuf.GeoLocationTracking();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.GeoLocationTracking) {
              subBuilder.MergeFrom(GeoLocationTracking);
            }
            input.ReadMessage(subBuilder);
            GeoLocationTracking = subBuilder;
            break;
          }
          case 82: {
            // Same seed, read and assign steps as the other members, here for field 10.
            global::Dravira.Seltano.AR.Protobuf.CustomData subBuilder = new global::Dravira.Seltano.AR.Protobuf.CustomData();
            if (vpsDebuggerEventCase_ == VpsDebuggerEventOneofCase.CustomData) {
              subBuilder.MergeFrom(CustomData);
            }
            input.ReadMessage(subBuilder);
            CustomData = subBuilder;
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
