/*
 * Holds the result of stopping a scan recording as a protocol buffer message with four fields: a
 * scan id string, an Operation of Save or Discard, a duration in milliseconds and a frame count.
 * Values are set through the properties, turned into bytes by WriteTo, whose length CalculateSize
 * predicts, and read back through Parser or MergeFrom, which both lead into InternalMergeFrom. A
 * field left at its default (empty string, Save, or 0) is skipped when writing, sizing, hashing
 * and merging, so a default cannot be told apart from an absent field. Fields the parser does not
 * recognize are kept in _unknownFields and written back after the known ones.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dravira.Seltano.AR.Protobuf {

  #region Messages
  /// <summary>
  /// Event representing the scan recoding stop status.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ScanRecorderStopEvent : pb::IMessage<ScanRecorderStopEvent>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Shared by all callers; its factory makes an empty message that parsing then fills, so a
    /// parsed message starts from the same defaults as one built with new.
    /// </summary>
    private static readonly pb::MessageParser<ScanRecorderStopEvent> _parser = new pb::MessageParser<ScanRecorderStopEvent>(() => new ScanRecorderStopEvent());
    /// <summary>
    /// Stays null until a tag other than 10, 16, 24 or 32 is read or merged in; the code below
    /// either checks for null or passes it to UnknownFieldSet helpers.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "scan_id" field.</summary>
    public const int ScanIdFieldNumber = 1;

    /// <summary>Field number for the "operation" field.</summary>
    public const int OperationFieldNumber = 2;
    /// <summary>
    /// Save is the enum's zero value, so a new message already reads as Save and that choice is
    /// never put on the wire.
    /// </summary>
    private global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation operation_ = global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation.Save;

    /// <summary>Field number for the "scan_duration_ms" field.</summary>
    public const int ScanDurationMsFieldNumber = 3;
    private uint scanDurationMs_;

    /// <summary>Field number for the "numer_of_frames_in_scan" field.</summary>
    public const int NumerOfFramesInScanFieldNumber = 4;
    private uint numerOfFramesInScan_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ScanRecorderStopEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Looks the message up by position, index 6, in the shared file descriptor, so it depends on
      // the message order that descriptor holds.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkNextTelemetryReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanRecorderStopEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanRecorderStopEvent(ScanRecorderStopEvent other) : this() {
      // Strings, the enum and uint values are immutable, so plain assignment gives an independent
      // copy; only the unknown fields are cloned so that later changes to one message do not reach
      // the other.
      scanId_ = other.scanId_;
      operation_ = other.operation_;
      scanDurationMs_ = other.scanDurationMs_;
      numerOfFramesInScan_ = other.numerOfFramesInScan_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanRecorderStopEvent Clone() {
      return new ScanRecorderStopEvent(this);
    }

    private string scanId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ScanId {
      get { return scanId_; }
      set {
        // CheckNotNull throws on null, which keeps ScanId non-null so the Length checks elsewhere
        // need no null guard.
        scanId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation Operation {
      get { return operation_; }
      set {
        operation_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint ScanDurationMs {
      get { return scanDurationMs_; }
      set {
        scanDurationMs_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public uint NumerOfFramesInScan {
      get { return numerOfFramesInScan_; }
      set {
        numerOfFramesInScan_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      // A null or an object of another type becomes null through the as cast and so compares
      // unequal.
      return Equals(other as ScanRecorderStopEvent);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ScanRecorderStopEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScanId != other.ScanId) return false;
      if (Operation != other.Operation) return false;
      if (ScanDurationMs != other.ScanDurationMs) return false;
      if (NumerOfFramesInScan != other.NumerOfFramesInScan) return false;
      // Unrecognized fields take part too: two messages with the same four known values but
      // different unknown data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, the same ones InternalWriteTo writes; a
      // message with just ScanDurationMs = 5 hashes as 1 ^ 5 = 4, since a uint hashes to its own
      // value.
      int hash = 1;
      if (ScanId.Length != 0) hash ^= ScanId.GetHashCode();
      if (Operation != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation.Save) hash ^= Operation.GetHashCode();
      if (ScanDurationMs != 0) hash ^= ScanDurationMs.GetHashCode();
      if (NumerOfFramesInScan != 0) hash ^= NumerOfFramesInScan.GetHashCode();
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
      // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited): (1 << 3) |
      // 2 = 10; WriteString puts the UTF-8 byte length before the text.
      if (ScanId.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(ScanId);
      }
      // Only Discard or a number outside the enum is written; Save, being 0, is left out as the
      // default.
      if (Operation != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation.Save) {
        // Tags 16, 24 and 32 are fields 2, 3 and 4 with wire type 0 (varint), for example (3 << 3)
        // | 0 = 24.
        output.WriteRawTag(16);
        output.WriteEnum((int) Operation);
      }
      if (ScanDurationMs != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(ScanDurationMs);
      }
      if (NumerOfFramesInScan != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(NumerOfFramesInScan);
      }
      // Unknown fields go after the known ones, so the output order can differ from the order in
      // which the fields were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (ScanId.Length != 0) {
        // Each tag here is below 128 and so takes one varint byte, hence the 1; the string size
        // includes its length prefix. The total must match what InternalWriteTo writes byte for
        // byte.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ScanId);
      }
      if (Operation != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation.Save) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Operation);
      }
      if (ScanDurationMs != 0) {
        // For ScanDurationMs = 300 the varint needs two bytes (nine bits at seven per byte), so
        // this field adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ScanDurationMs);
      }
      if (NumerOfFramesInScan != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(NumerOfFramesInScan);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ScanRecorderStopEvent other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset a field to an empty id, Save or
      // 0; a Discard here stays Discard when other holds Save.
      if (other.ScanId.Length != 0) {
        ScanId = other.ScanId;
      }
      if (other.Operation != global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation.Save) {
        Operation = other.Operation;
      }
      if (other.ScanDurationMs != 0) {
        ScanDurationMs = other.ScanDurationMs;
      }
      if (other.NumerOfFramesInScan != 0) {
        NumerOfFramesInScan = other.NumerOfFramesInScan;
      }
      // The unknown fields of both messages are combined rather than replaced.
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
      // ReadTag returns 0 at the end of the input, which ends the loop; a field that appears more
      // than once is simply assigned again, so the last value read wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any other tag, including a known field number with an unexpected wire type such as
            // 26, is kept in _unknownFields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ScanId = input.ReadString();
            break;
          }
          case 16: {
            // The raw number is cast without a range check, so an enum value other than 0 or 1 is
            // kept as that number and written back on serialization.
            Operation = (global::Dravira.Seltano.AR.Protobuf.ScanRecorderStopEvent.Types.Operation) input.ReadEnum();
            break;
          }
          case 24: {
            ScanDurationMs = input.ReadUInt32();
            break;
          }
          case 32: {
            NumerOfFramesInScan = input.ReadUInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the ScanRecorderStopEvent message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static class Types {
      /// <summary>
      /// The OriginalName attributes keep the upper-case names SAVE and DISCARD that
      /// reflection-based formatting, such as the JSON from ToString, reports.
      /// </summary>
      public enum Operation {
        [pbr::OriginalName("SAVE")] Save = 0,
        [pbr::OriginalName("DISCARD")] Discard = 1,
      }
    }
    #endregion
  }
  #endregion
}

#endregion Designer generated code
