/*
 * Defines three telemetry messages for the Google.Protobuf runtime: a scan error with a code and
 * text, a scan archive builder step that reports a chunk's size, id and elapsed time, and a
 * cancellation of that builder. Each class keeps its values in private backing fields and uses the
 * library's buffer path: WriteTo hands the message to WriteRawMessage, which calls
 * InternalWriteTo, and MergeFrom(CodedInputStream) goes through ReadRawMessage into
 * InternalMergeFrom. Fields follow proto3 defaults, so an empty string, a zero or Error.Unknown is
 * never written, never overwrites on merge and adds nothing to the hash. CalculateSize has to
 * count exactly the bytes InternalWriteTo emits. Each Descriptor is found by its position in the
 * reflection class's message list. Tags no case recognises are kept in _unknownFields and written
 * back out, so unknown data survives a read and rewrite.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dravira.Seltano.AR.Protobuf {

  #region Messages

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ScanErrorEvent : pb::IMessage<ScanErrorEvent>
      , pb::IBufferMessage
  {
    /// <summary>
    /// One parser is shared by all callers; its factory lambda returns a fresh empty ScanErrorEvent
    /// for every parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ScanErrorEvent> _parser = new pb::MessageParser<ScanErrorEvent>(() => new ScanErrorEvent());
    /// <summary>
    /// Holds wire fields that match no case in InternalMergeFrom. It stays null until one arrives,
    /// and every method that touches it either checks for null or passes it to an UnknownFieldSet
    /// helper.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary> Reflection implementation </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 is this message's position among the message types of the file descriptor, and it
      // must match that order or reflection will describe a different message.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkNextTelemetryReflection.Descriptor.MessageTypes[9]; }
    }

    /// <summary>
    /// Explicit interface member, so code that holds only an IMessage gets the same static
    /// descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary> Parser for deserializing the type </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ScanErrorEvent> Parser { get { return _parser; } }

    /// <summary>
    /// Leaves every field at its default: both strings empty and ErrorCode at Error.Unknown.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanErrorEvent() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Strings are immutable, so copying the references is enough;
    /// the unknown-field set is cloned so that later merges into the copy leave the source
    /// unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanErrorEvent(ScanErrorEvent other) : this() {
      scanId_ = other.scanId_;
      errorCode_ = other.errorCode_;
      errorMessage_ = other.errorMessage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanErrorEvent Clone() {
      // Returns an independent copy through the copy constructor, including any unknown fields.
      return new ScanErrorEvent(this);
    }

    /// <summary>Field number for the "ScanId" field.</summary>
    public const int ScanIdFieldNumber = 1;
    /// <summary>
    /// Starts as an empty string rather than null; the setter also refuses null, so ScanId.Length
    /// is always safe to read in the hash, size and write paths.
    /// </summary>
    private string scanId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ScanId {
      get { return scanId_; }
      set {
        // CheckNotNull throws ArgumentNullException for null, which keeps the non-null rule that
        // the Length checks depend on.
        scanId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ErrorCode" field.</summary>
    public const int ErrorCodeFieldNumber = 2;
    /// <summary>
    /// Error.Unknown, value 0, is the default and counts as unset: it is not written, not merged
    /// and not hashed.
    /// </summary>
    private global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error errorCode_ = global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error.Unknown;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error ErrorCode {
      get { return errorCode_; }
      set {
        // There is no range check, so any integer cast to Error is stored as it is, including
        // values that are not named members.
        errorCode_ = value;
      }
    }

    /// <summary>Field number for the "ErrorMessage" field.</summary>
    public const int ErrorMessageFieldNumber = 3;
    /// <summary>
    /// Same non-null rule as ScanId: starts empty, and its setter rejects null.
    /// </summary>
    private string errorMessage_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ErrorMessage {
      get { return errorMessage_; }
      set {
        errorMessage_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A null argument or an object of another type becomes null through the as cast, and the
      // typed overload treats that as unequal.
      return Equals(other as ScanErrorEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ScanErrorEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String comparison here is ordinal and by value. The checks follow field-number order, and
      // the first mismatch returns false.
      if (ScanId != other.ScanId) return false;
      if (ErrorCode != other.ErrorCode) return false;
      if (ErrorMessage != other.ErrorMessage) return false;
      // Two messages with equal known fields still differ if only one of them carried unknown
      // fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only the non-default fields, so an all-default message hashes to 1
      // and equal messages always hash alike.
      int hash = 1;
      if (ScanId.Length != 0) hash ^= ScanId.GetHashCode();
      if (ErrorCode != global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error.Unknown) hash ^= ErrorCode.GetHashCode();
      if (ErrorMessage.Length != 0) hash ^= ErrorMessage.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text for logs and debugging.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Goes through WriteRawMessage so that the buffer-based InternalWriteTo below does the
      // encoding.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Each tag is the field number shifted left by three plus the wire type. Tag 10 is field 1
      // with type 2 (length-delimited), 16 is field 2 with type 0 (varint), and 26 is field 3 with
      // type 2.
      if (ScanId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ScanId);
      }
      if (ErrorCode != global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error.Unknown) {
        output.WriteRawTag(16);
        // The enum is written as its integer in varint form, so ErrorCode SqcInterrupted becomes
        // the tag byte 16 followed by the byte 8.
        output.WriteEnum((int) ErrorCode);
      }
      if (ErrorMessage.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(ErrorMessage);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after the known fields, so a read followed by a write keeps
        // the data they carry.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Must mirror InternalWriteTo field by field. Each leading 1 is the tag byte, which is one
      // byte because the field numbers are below 16. For example, ScanId "abc" costs 1 tag byte, 1
      // length byte and 3 bytes of text, 5 in all.
      int size = 0;
      if (ScanId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ScanId);
      }
      if (ErrorCode != global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error.Unknown) {
        // The named Error values 0 to 8 each fit in one varint byte, so a set ErrorCode adds 2
        // bytes in total.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) ErrorCode);
      }
      if (ErrorMessage.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ErrorMessage);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ScanErrorEvent other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot clear a field. If ScanId here is "a"
      // and other.ScanId is "", ScanId stays "a".
      if (other.ScanId.Length != 0) {
        ScanId = other.ScanId;
      }
      if (other.ErrorCode != global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error.Unknown) {
        ErrorCode = other.ErrorCode;
      }
      if (other.ErrorMessage.Length != 0) {
        ErrorMessage = other.ErrorMessage;
      }
      // Adds other's unknown fields to this message's set, creating a set if this side had none.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parsing enters through ReadRawMessage, which drives InternalMergeFrom with a ParseContext
      // over the input.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the current length limit, which ends the
      // loop. If a field appears twice, its last value wins.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below goes into the unknown-field set instead of failing. That
            // includes a known field number with an unexpected wire type, such as 18 for field 2.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ScanId = input.ReadString();
            break;
          }
          case 16: {
            // The integer is cast without checking that it names a member, so a value such as 42
            // is kept and later written back unchanged.
            ErrorCode = (global::Dravira.Seltano.AR.Protobuf.ScanErrorEvent.Types.Error) input.ReadEnum();
            break;
          }
          case 26: {
            ErrorMessage = input.ReadString();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ScanErrorEvent message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static partial class Types {
      /// <summary>
      /// The codes a scan error can carry in ErrorCode. Zero doubles as the unset default.
      /// OriginalName keeps the schema spellings that reflection and JSON formatting use.
      /// </summary>
      public enum Error {
        [pbr::OriginalName("UNKNOWN")] Unknown = 0,
        [pbr::OriginalName("SQC_NOT_READY")] SqcNotReady = 1,
        [pbr::OriginalName("SQC_BAD_INPUT")] SqcBadInput = 2,
        [pbr::OriginalName("SQC_BAD_MODEL")] SqcBadModel = 3,
        [pbr::OriginalName("SQC_MODEL_READ_FAIL")] SqcModelReadFail = 4,
        [pbr::OriginalName("SQC_DECRYPT_FAIL")] SqcDecryptFail = 5,
        [pbr::OriginalName("SQC_UNPACK_FAIL")] SqcUnpackFail = 6,
        [pbr::OriginalName("SQC_NO_INPUT_FRAMES")] SqcNoInputFrames = 7,
        [pbr::OriginalName("SQC_INTERRUPTED")] SqcInterrupted = 8,
      }

    }
    #endregion

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ScanArchiveBuilderGetNextChunkEvent : pb::IMessage<ScanArchiveBuilderGetNextChunkEvent>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser for this event; its factory creates a new empty instance for each parse.
    /// </summary>
    private static readonly pb::MessageParser<ScanArchiveBuilderGetNextChunkEvent> _parser = new pb::MessageParser<ScanArchiveBuilderGetNextChunkEvent>(() => new ScanArchiveBuilderGetNextChunkEvent());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 10 in the file descriptor's message list. As with ScanErrorEvent, the index has
      // to match that order.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkNextTelemetryReflection.Descriptor.MessageTypes[10]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ScanArchiveBuilderGetNextChunkEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanArchiveBuilderGetNextChunkEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanArchiveBuilderGetNextChunkEvent(ScanArchiveBuilderGetNextChunkEvent other) : this() {
      // Copies all four fields: the string reference and three value-type numbers. The
      // unknown-field set is cloned so the copy does not share it.
      scanId_ = other.scanId_;
      chunkFileSizeInBytes_ = other.chunkFileSizeInBytes_;
      chunkId_ = other.chunkId_;
      timeElapseMs_ = other.timeElapseMs_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanArchiveBuilderGetNextChunkEvent Clone() {
      return new ScanArchiveBuilderGetNextChunkEvent(this);
    }

    /// <summary>Field number for the "ScanId" field.</summary>
    public const int ScanIdFieldNumber = 1;
    /// <summary>
    /// Defaults to an empty string, and the setter refuses null, so the Length checks elsewhere
    /// never meet null.
    /// </summary>
    private string scanId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ScanId {
      get { return scanId_; }
      set {
        scanId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ChunkFileSizeInBytes" field.</summary>
    public const int ChunkFileSizeInBytesFieldNumber = 2;
    /// <summary>
    /// Unsigned 64-bit byte count. Zero counts as unset and is left off the wire.
    /// </summary>
    private ulong chunkFileSizeInBytes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ulong ChunkFileSizeInBytes {
      get { return chunkFileSizeInBytes_; }
      set {
        chunkFileSizeInBytes_ = value;
      }
    }

    /// <summary>Field number for the "ChunkId" field.</summary>
    public const int ChunkIdFieldNumber = 3;
    /// <summary>
    /// Zero also means unset here, so on the wire a chunk numbered 0 looks the same as a message
    /// with no ChunkId at all.
    /// </summary>
    private uint chunkId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint ChunkId {
      get { return chunkId_; }
      set {
        chunkId_ = value;
      }
    }

    /// <summary>Field number for the "TimeElapseMs" field.</summary>
    public const int TimeElapseMsFieldNumber = 4;
    /// <summary>
    /// Unsigned 32-bit milliseconds, from 0 up to 4294967295, which is about 49.7 days. Zero is
    /// treated as unset.
    /// </summary>
    private uint timeElapseMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint TimeElapseMs {
      get { return timeElapseMs_; }
      set {
        timeElapseMs_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ScanArchiveBuilderGetNextChunkEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ScanArchiveBuilderGetNextChunkEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares fields in field-number order and the unknown fields last; any mismatch makes the
      // messages unequal.
      if (ScanId != other.ScanId) return false;
      if (ChunkFileSizeInBytes != other.ChunkFileSizeInBytes) return false;
      if (ChunkId != other.ChunkId) return false;
      if (TimeElapseMs != other.TimeElapseMs) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // XOR of the hashes of the non-default fields, starting from 1. Each numeric value hashes as
      // its own ulong or uint type.
      int hash = 1;
      if (ScanId.Length != 0) hash ^= ScanId.GetHashCode();
      if (ChunkFileSizeInBytes != 0UL) hash ^= ChunkFileSizeInBytes.GetHashCode();
      if (ChunkId != 0) hash ^= ChunkId.GetHashCode();
      if (TimeElapseMs != 0) hash ^= TimeElapseMs.GetHashCode();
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
      // Tag 10 is field 1, length-delimited. Tags 16, 24 and 32 are fields 2, 3 and 4 as varints,
      // each being the field number times 8 plus wire type 0.
      if (ScanId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ScanId);
      }
      if (ChunkFileSizeInBytes != 0UL) {
        output.WriteRawTag(16);
        // Written as a varint, so a size of 1000 bytes takes two bytes after the tag, and the
        // largest ulong takes ten.
        output.WriteUInt64(ChunkFileSizeInBytes);
      }
      if (ChunkId != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(ChunkId);
      }
      if (TimeElapseMs != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(TimeElapseMs);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      // Mirrors InternalWriteTo. A ChunkFileSizeInBytes of 1000 adds 1 + 2 = 3 bytes, and a
      // TimeElapseMs of 50 adds 1 + 1 = 2.
      if (ScanId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ScanId);
      }
      if (ChunkFileSizeInBytes != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ChunkFileSizeInBytes);
      }
      if (ChunkId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChunkId);
      }
      if (TimeElapseMs != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimeElapseMs);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ScanArchiveBuilderGetNextChunkEvent other) {
      // A null source leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values are copied. A zero ChunkId in other leaves this ChunkId as it was,
      // so 5 stays 5.
      if (other.ScanId.Length != 0) {
        ScanId = other.ScanId;
      }
      if (other.ChunkFileSizeInBytes != 0UL) {
        ChunkFileSizeInBytes = other.ChunkFileSizeInBytes;
      }
      if (other.ChunkId != 0) {
        ChunkId = other.ChunkId;
      }
      if (other.TimeElapseMs != 0) {
        TimeElapseMs = other.TimeElapseMs;
      }
      // Carries other's unknown fields over so they are written out with this message.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reads through ReadRawMessage, which calls InternalMergeFrom with a ParseContext.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Reads tags until ReadTag reports 0. A field that appears more than once overwrites its
      // earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags, such as a field number above 4, go into the unknown-field set and
            // are written back by InternalWriteTo.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ScanId = input.ReadString();
            break;
          }
          case 16: {
            // Reads field 2 as an unsigned 64-bit varint, matching the WriteUInt64 call on the
            // write side.
            ChunkFileSizeInBytes = input.ReadUInt64();
            break;
          }
          case 24: {
            ChunkId = input.ReadUInt32();
            break;
          }
          case 32: {
            TimeElapseMs = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed partial class ScanArchiveBuilderCancelEvent : pb::IMessage<ScanArchiveBuilderCancelEvent>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared parser; its factory gives each parse a new empty cancel event.
    /// </summary>
    private static readonly pb::MessageParser<ScanArchiveBuilderCancelEvent> _parser = new pb::MessageParser<ScanArchiveBuilderCancelEvent>(() => new ScanArchiveBuilderCancelEvent());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Position 11, right after ScanArchiveBuilderGetNextChunkEvent in the descriptor's message
      // list.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkNextTelemetryReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ScanArchiveBuilderCancelEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanArchiveBuilderCancelEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanArchiveBuilderCancelEvent(ScanArchiveBuilderCancelEvent other) : this() {
      // Copies the three fields and clones the unknown-field set, so the copy and the source can
      // change independently.
      scanId_ = other.scanId_;
      chunkId_ = other.chunkId_;
      timeElapseMs_ = other.timeElapseMs_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanArchiveBuilderCancelEvent Clone() {
      return new ScanArchiveBuilderCancelEvent(this);
    }

    /// <summary>Field number for the "ScanId" field.</summary>
    public const int ScanIdFieldNumber = 1;
    /// <summary>
    /// Empty by default and never null, because the setter rejects null.
    /// </summary>
    private string scanId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ScanId {
      get { return scanId_; }
      set {
        scanId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "ChunkId" field.</summary>
    public const int ChunkIdFieldNumber = 2;
    /// <summary>
    /// Here ChunkId is field 2 and TimeElapseMs is field 3, unlike the chunk event where they are 3
    /// and 4. The same names therefore travel under different tags in the two messages.
    /// </summary>
    private uint chunkId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint ChunkId {
      get { return chunkId_; }
      set {
        chunkId_ = value;
      }
    }

    /// <summary>Field number for the "TimeElapseMs" field.</summary>
    public const int TimeElapseMsFieldNumber = 3;
    /// <summary>
    /// Milliseconds as an unsigned 32-bit value; zero means unset and is not serialized.
    /// </summary>
    private uint timeElapseMs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint TimeElapseMs {
      get { return timeElapseMs_; }
      set {
        timeElapseMs_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ScanArchiveBuilderCancelEvent);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ScanArchiveBuilderCancelEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Field-by-field value comparison, with the unknown fields compared last.
      if (ScanId != other.ScanId) return false;
      if (ChunkId != other.ChunkId) return false;
      if (TimeElapseMs != other.TimeElapseMs) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Same scheme as the other messages: start at 1 and XOR in only the fields that are not zero
      // or empty.
      int hash = 1;
      if (ScanId.Length != 0) hash ^= ScanId.GetHashCode();
      if (ChunkId != 0) hash ^= ChunkId.GetHashCode();
      if (TimeElapseMs != 0) hash ^= TimeElapseMs.GetHashCode();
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
      // Tags 10, 16 and 24 mean field 1 length-delimited, then fields 2 and 3 as varints. The
      // chunk event uses 16 and 24 for other fields, so reading one message's bytes as the other
      // would put ChunkFileSizeInBytes into ChunkId.
      if (ScanId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ScanId);
      }
      if (ChunkId != 0) {
        output.WriteRawTag(16);
        output.WriteUInt32(ChunkId);
      }
      if (TimeElapseMs != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(TimeElapseMs);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      // Worked example: ScanId "s1", ChunkId 3 and TimeElapseMs 200 come to (1+1+2) + (1+1) +
      // (1+2) = 9 bytes. The value 200 needs two varint bytes because it exceeds 127.
      int size = 0;
      if (ScanId.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ScanId);
      }
      if (ChunkId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ChunkId);
      }
      if (TimeElapseMs != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(TimeElapseMs);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ScanArchiveBuilderCancelEvent other) {
      // A null source is a no-op.
      if (other == null) {
        return;
      }
      // Only non-default values replace current ones, so a merge never resets ScanId, ChunkId or
      // TimeElapseMs back to empty or zero.
      if (other.ScanId.Length != 0) {
        ScanId = other.ScanId;
      }
      if (other.ChunkId != 0) {
        ChunkId = other.ChunkId;
      }
      if (other.TimeElapseMs != 0) {
        TimeElapseMs = other.TimeElapseMs;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Parsing goes through ReadRawMessage into InternalMergeFrom.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of the input; a repeated field keeps its last
      // value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Tags this message does not know, including the chunk event's tag 32, are kept as
            // unknown fields rather than rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ScanId = input.ReadString();
            break;
          }
          case 16: {
            // In this message field 2 is ChunkId, read as an unsigned 32-bit varint.
            ChunkId = input.ReadUInt32();
            break;
          }
          case 24: {
            TimeElapseMs = input.ReadUInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
