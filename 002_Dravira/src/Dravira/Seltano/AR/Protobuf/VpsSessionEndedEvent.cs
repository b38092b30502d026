/*
 * Defines two Google.Protobuf message classes for telemetry events. VpsSessionEndedEvent carries a
 * session id, a request count, two millisecond durations and a string-to-int map of network error
 * codes. ScanRecorderStartEvent carries a scan id, a depth-source enum, a frame rate and two
 * flags. Each class pairs a static parser and descriptor lookup with copy, equality, hashing, size
 * calculation, binary write and binary merge. WriteTo and MergeFrom(CodedInputStream) hand off to
 * InternalWriteTo and InternalMergeFrom, which switch on wire tags. Unrecognized tags are kept in
 * _unknownFields so they survive a read-then-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Dravira.Seltano.AR.Protobuf {

  #region Messages
  /// <summary>
  /// Message for the end of a session; every scalar field uses proto3 defaults (empty string,
  /// zero), which are treated as absent on the wire.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class VpsSessionEndedEvent : pb::IMessage<VpsSessionEndedEvent>
      , pb::IBufferMessage
  {
    /// <summary>
    /// The factory yields an empty instance that Parser fills through MergeFrom, so parsing starts
    /// from all-default fields.
    /// </summary>
    private static readonly pb::MessageParser<VpsSessionEndedEvent> _parser = new pb::MessageParser<VpsSessionEndedEvent>(() => new VpsSessionEndedEvent());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, which is why every user of it
    /// checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<VpsSessionEndedEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor
    {
      // Looks up entry 4 of the file descriptor's message list, so the position of this message in
      // that list must not shift.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkNextTelemetryReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor
    {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public VpsSessionEndedEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public VpsSessionEndedEvent(VpsSessionEndedEvent other) : this() {
      // Strings are immutable and can be shared, but the map is cloned so that editing the copy's
      // entries leaves the original untouched.
      vpsSessionId_ = other.vpsSessionId_;
      numServerRequests_ = other.numServerRequests_;
      timeTrackedMs_ = other.timeTrackedMs_;
      totalSessionTimeMs_ = other.totalSessionTimeMs_;
      networkErrorCodes_ = other.networkErrorCodes_.Clone();
      // Unknown fields are copied as well, so a cloned message re-serializes to the same bytes as
      // its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public VpsSessionEndedEvent Clone() {
      // Returns a copy built by the copy constructor above, with its own map and unknown-field
      // set.
      return new VpsSessionEndedEvent(this);
    }

    /// <summary>Field number for the "vpsSessionId" field.</summary>
    public const int VpsSessionIdFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string and the setter rejects null, so the Length checks in writing,
    /// sizing and hashing cannot meet a null.
    /// </summary>
    private string vpsSessionId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string VpsSessionId {
      get { return vpsSessionId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, so clearing the id means assigning
        // an empty string.
        vpsSessionId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "numServerRequests" field.</summary>
    public const int NumServerRequestsFieldNumber = 2;
    /// <summary>
    /// Zero is the default: it is neither written nor copied over by MergeFrom(other).
    /// </summary>
    private int numServerRequests_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int NumServerRequests {
      get { return numServerRequests_; }
      set {
        numServerRequests_ = value;
      }
    }

    /// <summary>Field number for the "timeTrackedMs" field.</summary>
    public const int TimeTrackedMsFieldNumber = 3;
    /// <summary>
    /// Millisecond count as a signed 64-bit value; zero is treated as unset when writing and
    /// merging.
    /// </summary>
    private long timeTrackedMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long TimeTrackedMs {
      get { return timeTrackedMs_; }
      set {
        timeTrackedMs_ = value;
      }
    }

    /// <summary>Field number for the "totalSessionTimeMs" field.</summary>
    public const int TotalSessionTimeMsFieldNumber = 4;
    /// <summary>
    /// Same rules as timeTrackedMs_; the two values are stored independently and nothing here
    /// relates one to the other.
    /// </summary>
    private long totalSessionTimeMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public long TotalSessionTimeMs {
      get { return totalSessionTimeMs_; }
      set {
        totalSessionTimeMs_ = value;
      }
    }

    /// <summary>Field number for the "networkErrorCodes" field.</summary>
    public const int NetworkErrorCodesFieldNumber = 5;
    /// <summary>
    /// Each map entry is written as a nested record under tag 42, with the key under tag 10 and the
    /// value under tag 16. For example, the entry "x"→3 becomes bytes 42, 5, 10, 1, 'x', 16, 3: the
    /// entry is 5 bytes long and takes 7 bytes in all.
    /// </summary>
    private static readonly pbc::MapField<string, int>.Codec _map_networkErrorCodes_codec
        = new pbc::MapField<string, int>.Codec(pb::FieldCodec.ForString(10, ""), pb::FieldCodec.ForInt32(16, 0), 42);
    /// <summary>
    /// Readonly with no setter: callers change the map through the NetworkErrorCodes property
    /// instead of replacing it.
    /// </summary>
    private readonly pbc::MapField<string, int> networkErrorCodes_ = new pbc::MapField<string, int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::MapField<string, int> NetworkErrorCodes {
      // Returns the live map, so additions made through it are seen by serialization and equality.
      get { return networkErrorCodes_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // The 'as' cast turns an object of any other type into null, which the typed overload
      // answers with false.
      return Equals(other as VpsSessionEndedEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(VpsSessionEndedEvent other) {
      // A null argument is never equal, even to a message whose fields are all defaults.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value with the == operator, so two separately built equal ids match.
      if (VpsSessionId != other.VpsSessionId) return false;
      if (NumServerRequests != other.NumServerRequests) return false;
      if (TimeTrackedMs != other.TimeTrackedMs) return false;
      if (TotalSessionTimeMs != other.TotalSessionTimeMs) return false;
      // MapField equality compares entry counts and each key's value, so insertion order does not
      // matter.
      if (!NetworkErrorCodes.Equals(other.NetworkErrorCodes)) return false;
      // The static object.Equals treats two null unknown-field sets as equal and null against
      // non-null as unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Default-valued fields are skipped; any field that affects the hash also affects Equals, so
      // equal messages hash alike.
      if (VpsSessionId.Length != 0) hash ^= VpsSessionId.GetHashCode();
      if (NumServerRequests != 0) hash ^= NumServerRequests.GetHashCode();
      if (TimeTrackedMs != 0L) hash ^= TimeTrackedMs.GetHashCode();
      if (TotalSessionTimeMs != 0L) hash ^= TotalSessionTimeMs.GetHashCode();
      // The map hash is always mixed in, including for an empty map.
      hash ^= NetworkErrorCodes.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text meant for debugging output, not for parsing back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes through the IBufferMessage path, so the actual encoding is done by
      // InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 shifted left by three bits combined with wire type 2 (length-delimited):
      // 1·8+2 = 10.
      if (VpsSessionId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(VpsSessionId);
      }
      if (NumServerRequests != 0) {
        // Tag 16 is field 2 with wire type 0 (varint): 2·8+0 = 16.
        output.WriteRawTag(16);
        output.WriteInt32(NumServerRequests);
      }
      if (TimeTrackedMs != 0L) {
        // Tag 24 is field 3 as a varint; tag 32 below is field 4 the same way.
        output.WriteRawTag(24);
        output.WriteInt64(TimeTrackedMs);
      }
      if (TotalSessionTimeMs != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(TotalSessionTimeMs);
      }
      // Map entries follow the scalars; an empty map writes nothing here.
      networkErrorCodes_.WriteTo(ref output, _map_networkErrorCodes_codec);
      if (_unknownFields != null) {
        // Unknown fields go last, in the form in which they were read.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must apply exactly the same skip conditions as InternalWriteTo; a mismatch would make
      // length prefixes computed from this size disagree with the bytes actually written.
      int size = 0;
      if (VpsSessionId.Length != 0) {
        // One byte for the tag, since field numbers up to 15 encode in a single tag byte. An id of
        // "ab" costs 1 + 1 (length) + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(VpsSessionId);
      }
      if (NumServerRequests != 0) {
        // A varint carries 7 bits per byte, so a count of 300 needs 2 bytes plus the tag, 3 in
        // total; a negative int32 takes 10 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NumServerRequests);
      }
      if (TimeTrackedMs != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TimeTrackedMs);
      }
      if (TotalSessionTimeMs != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(TotalSessionTimeMs);
      }
      size += networkErrorCodes_.CalculateSize(_map_networkErrorCodes_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(VpsSessionEndedEvent other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this message, so a merge cannot reset a field back to
      // empty or zero.
      if (other.VpsSessionId.Length != 0) {
        VpsSessionId = other.VpsSessionId;
      }
      if (other.NumServerRequests != 0) {
        NumServerRequests = other.NumServerRequests;
      }
      if (other.TimeTrackedMs != 0L) {
        TimeTrackedMs = other.TimeTrackedMs;
      }
      if (other.TotalSessionTimeMs != 0L) {
        TotalSessionTimeMs = other.TotalSessionTimeMs;
      }
      // Entries from other are added, and an entry whose key is already present takes other's
      // value.
      networkErrorCodes_.MergeFrom(other.networkErrorCodes_);
      // Unknown fields from both messages are combined so neither side's unrecognized data is
      // lost.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage reads until the input ends or reaches its limit, calling InternalMergeFrom
      // below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed, including a known field number sent with another wire type, is
            // stored as an unknown field rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // A field that appears twice is assigned twice, so the last occurrence wins.
            VpsSessionId = input.ReadString();
            break;
          }
          case 16: {
            NumServerRequests = input.ReadInt32();
            break;
          }
          case 24: {
            TimeTrackedMs = input.ReadInt64();
            break;
          }
          case 32: {
            TotalSessionTimeMs = input.ReadInt64();
            break;
          }
          case 42: {
            // Each tag 42 holds one key/value entry; a key seen again replaces the earlier value.
            networkErrorCodes_.AddEntriesFrom(ref input, _map_networkErrorCodes_codec);
            break;
          }
        }
      }
    }
  }
  /// <summary>
  /// This event is sent when the scan recorder starts.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ScanRecorderStartEvent : pb::IMessage<ScanRecorderStartEvent>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Same parser pattern as above: each parse starts from a fresh default instance.
    /// </summary>
    private static readonly pb::MessageParser<ScanRecorderStartEvent> _parser = new pb::MessageParser<ScanRecorderStartEvent>(() => new ScanRecorderStartEvent());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ScanRecorderStartEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor
    {
      // Entry 5 of the same descriptor's message list, immediately after VpsSessionEndedEvent's
      // entry 4.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkNextTelemetryReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor
    {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanRecorderStartEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanRecorderStartEvent(ScanRecorderStartEvent other) : this() {
      // All fields are scalars or strings, so plain assignment is a full copy; only the unknown
      // fields need cloning.
      scanId_ = other.scanId_;
      depthSource_ = other.depthSource_;
      framerate_ = other.framerate_;
      isVoxelEnabled_ = other.isVoxelEnabled_;
      isRaycastEnabled_ = other.isRaycastEnabled_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanRecorderStartEvent Clone() {
      return new ScanRecorderStartEvent(this);
    }

    /// <summary>Field number for the "scan_id" field.</summary>
    public const int ScanIdFieldNumber = 1;
    private string scanId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ScanId {
      get { return scanId_; }
      set {
        scanId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "depth_source" field.</summary>
    public const int DepthSourceFieldNumber = 2;
    /// <summary>
    /// Defaults to Unknown (0), which counts as unset and is never written.
    /// </summary>
    private global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource depthSource_ = global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource.Unknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource DepthSource {
      get { return depthSource_; }
      set {
        depthSource_ = value;
      }
    }

    /// <summary>Field number for the "framerate" field.</summary>
    public const int FramerateFieldNumber = 3;
    /// <summary>
    /// Unsigned, so ComputeUInt32Size never hits the 10-byte case that a negative int32 causes.
    /// </summary>
    private uint framerate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint Framerate {
      get { return framerate_; }
      set {
        framerate_ = value;
      }
    }

    /// <summary>Field number for the "is_voxel_enabled" field.</summary>
    public const int IsVoxelEnabledFieldNumber = 4;
    /// <summary>
    /// False is the default and is skipped on write; MergeFrom(other) can set this flag to true but
    /// never back to false.
    /// </summary>
    private bool isVoxelEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsVoxelEnabled {
      get { return isVoxelEnabled_; }
      set {
        isVoxelEnabled_ = value;
      }
    }

    /// <summary>Field number for the "is_raycast_enabled" field.</summary>
    public const int IsRaycastEnabledFieldNumber = 5;
    private bool isRaycastEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool IsRaycastEnabled {
      get { return isRaycastEnabled_; }
      set {
        isRaycastEnabled_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // Same null-on-mismatch pattern as the other Equals override.
      return Equals(other as ScanRecorderStartEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ScanRecorderStartEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScanId != other.ScanId) return false;
      if (DepthSource != other.DepthSource) return false;
      if (Framerate != other.Framerate) return false;
      if (IsVoxelEnabled != other.IsVoxelEnabled) return false;
      if (IsRaycastEnabled != other.IsRaycastEnabled) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      if (ScanId.Length != 0) hash ^= ScanId.GetHashCode();
      // The enum is compared with its zero member, which plays the part the empty-string and zero
      // checks play for the other fields.
      if (DepthSource != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource.Unknown) hash ^= DepthSource.GetHashCode();
      if (Framerate != 0) hash ^= Framerate.GetHashCode();
      if (IsVoxelEnabled != false) hash ^= IsVoxelEnabled.GetHashCode();
      if (IsRaycastEnabled != false) hash ^= IsRaycastEnabled.GetHashCode();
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
      if (ScanId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ScanId);
      }
      // Tag 16 is field 2 as a varint; the enum goes out as its underlying integer.
      if (DepthSource != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource.Unknown) {
        output.WriteRawTag(16);
        output.WriteEnum((int) DepthSource);
      }
      if (Framerate != 0) {
        output.WriteRawTag(24);
        // Tag 24 is field 3, written as an unsigned varint.
        output.WriteUInt32(Framerate);
      }
      if (IsVoxelEnabled != false) {
        // Tag 32 is field 4 as a varint, and tag 40 below is field 5: 5·8+0 = 40.
        output.WriteRawTag(32);
        output.WriteBool(IsVoxelEnabled);
      }
      if (IsRaycastEnabled != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsRaycastEnabled);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ScanId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ScanId);
      }
      if (DepthSource != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource.Unknown) {
        // Lidar (1) fits in one varint byte, so a Lidar source adds 2 bytes including the tag.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) DepthSource);
      }
      if (Framerate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Framerate);
      }
      if (IsVoxelEnabled != false) {
        // A true bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (IsRaycastEnabled != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ScanRecorderStartEvent other) {
      if (other == null) {
        return;
      }
      if (other.ScanId.Length != 0) {
        ScanId = other.ScanId;
      }
      // As with the other merge, a default in other leaves this message's value alone.
      if (other.DepthSource != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource.Unknown) {
        DepthSource = other.DepthSource;
      }
      if (other.Framerate != 0) {
        Framerate = other.Framerate;
      }
      if (other.IsVoxelEnabled != false) {
        IsVoxelEnabled = other.IsVoxelEnabled;
      }
      if (other.IsRaycastEnabled != false) {
        IsRaycastEnabled = other.IsRaycastEnabled;
      }
      // Unknown fields of both messages are kept after the merge.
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
            ScanId = input.ReadString();
            break;
          }
          case 16: {
            // The number read is cast without a range check, so a value outside the declared
            // members is kept as a raw number in the enum.
            DepthSource = (global::Dravira.Seltano.AR.Protobuf.ScanRecorderStartEvent.Types.DepthSource) input.ReadEnum();
            break;
          }
          case 24: {
            Framerate = input.ReadUInt32();
            break;
          }
          case 32: {
            IsVoxelEnabled = input.ReadBool();
            break;
          }
          case 40: {
            IsRaycastEnabled = input.ReadBool();
            break;
          }
        }
      }
    }
    #region Nested types
    /// <summary>Container for nested types declared in the ScanRecorderStartEvent message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// Depth source of a scan; Unknown is the zero default and is omitted when serializing.
      /// </summary>
      public enum DepthSource {
        [pbr::OriginalName("UNKNOWN")] Unknown = 0,
        [pbr::OriginalName("LIDAR")] Lidar = 1,
        [pbr::OriginalName("MULTIDEPTH")] Multidepth = 2,
        [pbr::OriginalName("NO_DEPTH")] NoDepth = 3,
      }

    }
    #endregion

  }

  #endregion

}
