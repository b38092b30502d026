/*
 * Carries a single scan id string as a protocol buffer message marking a scanning quality check
 * run. Properties set the value, WriteTo and CalculateSize produce and measure the bytes, and
 * Parser or MergeFrom read them back through InternalMergeFrom. An empty ScanId counts as the
 * default and is not written, hashed or merged, while any tag other than 10 is kept in
 * _unknownFields and written back after the id.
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
  /// Event representing the Scanning quality check sample run.
  /// Log this event at the beginning of the Scanning quality check run.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class ScanSQCRunEvent : pb::IMessage<ScanSQCRunEvent>
      , pb::IBufferMessage
  {
    /// <summary>
    /// Its factory gives each parse a fresh message with ScanId empty and no unknown fields.
    /// </summary>
    private static readonly pb::MessageParser<ScanSQCRunEvent> _parser = new pb::MessageParser<ScanSQCRunEvent>(() => new ScanSQCRunEvent());
    /// <summary>
    /// Null until an unrecognized tag is read or merged in; the code below checks for null or
    /// passes it to helpers that accept it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "scan_id" field.</summary>
    public const int ScanIdFieldNumber = 1;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ScanSQCRunEvent> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Found by position, index 7, in the shared file descriptor, so it depends on that
      // descriptor's message order.
      get { return global::Dravira.Seltano.AR.Protobuf.ArdkNextTelemetryReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanSQCRunEvent() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanSQCRunEvent(ScanSQCRunEvent other) : this() {
      // The string is immutable and can be shared; the unknown fields are cloned so edits to the
      // copy leave the source unchanged.
      scanId_ = other.scanId_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ScanSQCRunEvent Clone() {
      return new ScanSQCRunEvent(this);
    }

    private string scanId_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string ScanId {
      get { return scanId_; }
      set {
        // Rejects null with an exception, so ScanId.Length can be read everywhere without a null
        // check.
        scanId_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ScanSQCRunEvent);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ScanSQCRunEvent other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (ScanId != other.ScanId) return false;
      // Unknown fields count as well, so messages with the same id but different unrecognized data
      // compare unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      // With an empty id and no unknown fields the hash stays 1, the value every default message
      // gets.
      int hash = 1;
      if (ScanId.Length != 0) hash ^= ScanId.GetHashCode();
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
        // Tag 10 is field 1 with wire type 2: (1 << 3) | 2 = 10; an empty id writes nothing, so a
        // default message is zero bytes long.
        output.WriteRawTag(10);
        output.WriteString(ScanId);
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
        // One byte of tag plus the string's length prefix and UTF-8 bytes: an id of "a1" gives 1 +
        // 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(ScanId);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ScanSQCRunEvent other) {
      if (other == null) {
        return;
      }
      // An empty id in other leaves the current id in place, so merging cannot clear it.
      if (other.ScanId.Length != 0) {
        ScanId = other.ScanId;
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
      // Reading stops when ReadTag returns 0 at the end of input; a repeated tag 10 overwrites the
      // id, so the last one wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Every tag except 10 is kept as an unknown field instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            ScanId = input.ReadString();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
