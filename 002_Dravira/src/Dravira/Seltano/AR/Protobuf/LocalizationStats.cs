/*
 * Holds one set of localization figures (timings, success and attempt counts, confidences and
 * error statistics) and converts it to and from the Protocol Buffers binary format. Callers set
 * values through plain properties that do no checks. Serialization writes a field only when it
 * differs from its zero default, and CalculateSize counts exactly the bytes that path writes.
 * Parsing reads tags in a loop, assigns the fields it knows, and keeps the rest in _unknownFields
 * so they are written out again later. Clone, Equals and GetHashCode treat those unknown fields as
 * part of the value, and MergeFrom lays another instance or a stream over the current state
 * instead of replacing it.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace Dravira.Seltano.AR.Protobuf
{
    #region Messages
    /// <summary>
    /// Sealed message whose state is eighteen value-typed fields plus an optional set of
    /// unrecognized wire fields; because every field is a number or an enum, copying field by field
    /// already gives an independent instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
    public sealed class LocalizationStats : Google.Protobuf.IMessage<LocalizationStats>
        , Google.Protobuf.IMessage
        , global::System.IEquatable<LocalizationStats>
        , Google.Protobuf.IDeepCloneable<LocalizationStats>
        , Google.Protobuf.IBufferMessage
    {
        /// <summary>
        /// Stays null until parsing meets a tag with no matching case or a merge brings unknown
        /// data in; WriteTo, CalculateSize and GetHashCode skip it while it is null, so a message
        /// built only through properties carries no extra bytes.
        /// </summary>
        private Google.Protobuf.UnknownFieldSet _unknownFields;

        /// <summary>
        /// The parser's factory yields an empty instance that parsing then fills through MergeFrom,
        /// so any field absent from the input stays at zero.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static Google.Protobuf.MessageParser<LocalizationStats> Parser { get { return _parser; } } private static readonly Google.Protobuf.MessageParser<LocalizationStats> _parser = new Google.Protobuf.MessageParser<LocalizationStats>(() => new LocalizationStats());

        /// <summary>
        /// Resolved by position 7 in ArdkVpsDebuggerReflection's message list, not by name; if the
        /// order of messages in that descriptor changes, this index points at a different message
        /// type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get { return ArdkVpsDebuggerReflection.Descriptor.MessageTypes[7]; }
        }

        /// <summary>
        /// Explicit interface member so code holding only an IMessage reaches the same descriptor
        /// as the static property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        Google.Protobuf.Reflection.MessageDescriptor Google.Protobuf.IMessage.Descriptor
        {
            get { return Descriptor; }
        }

        /// <summary>
        /// Leaves every field at its default: zero for numbers, 0 for the LocalizationMethod enum
        /// and null for unknown fields, which is exactly the state that serializes to zero bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public LocalizationStats()
        {
        }

        /// <summary>
        /// Copies all eighteen fields by value and clones the unknown-field set instead of sharing
        /// it, so a later merge into either instance leaves the other untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public LocalizationStats(LocalizationStats other) : this()
        {
            timestampMs_ = other.timestampMs_;
            timeToLocalizeMs_ = other.timeToLocalizeMs_;
            recall_ = other.recall_;
            successCount_ = other.successCount_;
            attemptCount_ = other.attemptCount_;
            medianConfidence_ = other.medianConfidence_;
            meanConfidence_ = other.meanConfidence_;
            medianResponseTimeMs_ = other.medianResponseTimeMs_;
            meanResponseTimeMs_ = other.meanResponseTimeMs_;
            medianProjectionError_ = other.medianProjectionError_;
            meanProjectionError_ = other.meanProjectionError_;
            medianTranslationError_ = other.medianTranslationError_;
            meanTranslationError_ = other.meanTranslationError_;
            medianRotationError_ = other.medianRotationError_;
            meanRotationError_ = other.meanRotationError_;
            localizationMethod_ = other.localizationMethod_;
            meanBenchmarkTtlMs_ = other.meanBenchmarkTtlMs_;
            medianBenchmarkTtlMs_ = other.medianBenchmarkTtlMs_;
            _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Deep copy through the copy constructor; the result is Equal to this instance until one
        /// of them is changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public LocalizationStats Clone()
        {
            return new LocalizationStats(this);
        }

        /// <summary>Field number for the "timestamp_ms" field.</summary>
        public const int TimestampMsFieldNumber = 1;
        /// <summary>
        /// Field 1 travels as a varint (wire type 0), so its tag is 1 &lt;&lt; 3 | 0 = 8; small
        /// values take fewer bytes, and a full 64-bit value takes up to ten.
        /// </summary>
        private ulong timestampMs_;
        /// <summary>
        /// The setter accepts any value without checks; assigning 0 makes the field disappear from
        /// serialized output because every writer skips zero values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong TimestampMs
        {
            get { return timestampMs_; }
            set
            {
                timestampMs_ = value;
            }
        }

        /// <summary>Field number for the "time_to_localize_ms" field.</summary>
        public const int TimeToLocalizeMsFieldNumber = 2;
        /// <summary>
        /// Field 2, varint: tag 2 &lt;&lt; 3 | 0 = 16, which matches case 16 in InternalMergeFrom.
        /// </summary>
        private ulong timeToLocalizeMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong TimeToLocalizeMs
        {
            get { return timeToLocalizeMs_; }
            set
            {
                timeToLocalizeMs_ = value;
            }
        }

        /// <summary>Field number for the "recall" field.</summary>
        public const int RecallFieldNumber = 3;
        /// <summary>
        /// Field 3 is a float sent as a fixed 32 bits (wire type 5), giving tag 3 &lt;&lt; 3 | 5 =
        /// 29 and a fixed cost of 1 + 4 bytes in CalculateSize whatever the value.
        /// </summary>
        private float recall_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float Recall
        {
            get { return recall_; }
            set
            {
                recall_ = value;
            }
        }

        /// <summary>Field number for the "success_count" field.</summary>
        public const int SuccessCountFieldNumber = 4;
        /// <summary>
        /// Field 4, unsigned 32-bit varint with tag 32; nothing here ties it to AttemptCount, so
        /// any pair of values can be stored.
        /// </summary>
        private uint successCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint SuccessCount
        {
            get { return successCount_; }
            set
            {
                successCount_ = value;
            }
        }

        /// <summary>Field number for the "attempt_count" field.</summary>
        public const int AttemptCountFieldNumber = 5;
        /// <summary>
        /// Field 5, varint with tag 5 &lt;&lt; 3 = 40.
        /// </summary>
        private uint attemptCount_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint AttemptCount
        {
            get { return attemptCount_; }
            set
            {
                attemptCount_ = value;
            }
        }

        /// <summary>Field number for the "median_confidence" field.</summary>
        public const int MedianConfidenceFieldNumber = 6;
        /// <summary>
        /// Field 6 is another fixed 32-bit float: 6 &lt;&lt; 3 | 5 = 53.
        /// </summary>
        private float medianConfidence_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MedianConfidence
        {
            get { return medianConfidence_; }
            set
            {
                medianConfidence_ = value;
            }
        }

        /// <summary>Field number for the "mean_confidence" field.</summary>
        public const int MeanConfidenceFieldNumber = 7;
        private float meanConfidence_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MeanConfidence
        {
            get { return meanConfidence_; }
            set
            {
                meanConfidence_ = value;
            }
        }

        /// <summary>Field number for the "median_response_time_ms" field.</summary>
        public const int MedianResponseTimeMsFieldNumber = 8;
        /// <summary>
        /// Field 8 goes back to varint encoding: 8 &lt;&lt; 3 | 0 = 64.
        /// </summary>
        private ulong medianResponseTimeMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong MedianResponseTimeMs
        {
            get { return medianResponseTimeMs_; }
            set
            {
                medianResponseTimeMs_ = value;
            }
        }

        /// <summary>Field number for the "mean_response_time_ms" field.</summary>
        public const int MeanResponseTimeMsFieldNumber = 9;
        /// <summary>
        /// Field 9, varint with tag 72.
        /// </summary>
        private ulong meanResponseTimeMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong MeanResponseTimeMs
        {
            get { return meanResponseTimeMs_; }
            set
            {
                meanResponseTimeMs_ = value;
            }
        }

        /// <summary>Field number for the "median_projection_error" field.</summary>
        public const int MedianProjectionErrorFieldNumber = 10;
        /// <summary>
        /// Field 10 is a float with tag 10 &lt;&lt; 3 | 5 = 85; it still has a one-byte tag because
        /// any field number up to 15 fits into seven bits together with its wire type.
        /// </summary>
        private float medianProjectionError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MedianProjectionError
        {
            get { return medianProjectionError_; }
            set
            {
                medianProjectionError_ = value;
            }
        }

        /// <summary>Field number for the "mean_projection_error" field.</summary>
        public const int MeanProjectionErrorFieldNumber = 11;
        private float meanProjectionError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MeanProjectionError
        {
            get { return meanProjectionError_; }
            set
            {
                meanProjectionError_ = value;
            }
        }

        /// <summary>Field number for the "median_translation_error" field.</summary>
        public const int MedianTranslationErrorFieldNumber = 12;
        private float medianTranslationError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MedianTranslationError
        {
            get { return medianTranslationError_; }
            set
            {
                medianTranslationError_ = value;
            }
        }

        /// <summary>Field number for the "mean_translation_error" field.</summary>
        public const int MeanTranslationErrorFieldNumber = 13;
        private float meanTranslationError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MeanTranslationError
        {
            get { return meanTranslationError_; }
            set
            {
                meanTranslationError_ = value;
            }
        }

        /// <summary>Field number for the "median_rotation_error" field.</summary>
        public const int MedianRotationErrorFieldNumber = 14;
        /// <summary>
        /// Field 14, float with tag 117.
        /// </summary>
        private float medianRotationError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MedianRotationError
        {
            get { return medianRotationError_; }
            set
            {
                medianRotationError_ = value;
            }
        }

        /// <summary>Field number for the "mean_rotation_error" field.</summary>
        public const int MeanRotationErrorFieldNumber = 15;
        /// <summary>
        /// Field 15 is the last field with a one-byte tag (15 &lt;&lt; 3 | 5 = 125); fields 16 to
        /// 18 below need two tag bytes.
        /// </summary>
        private float meanRotationError_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float MeanRotationError
        {
            get { return meanRotationError_; }
            set
            {
                meanRotationError_ = value;
            }
        }

        /// <summary>Field number for the "localization_method" field.</summary>
        public const int LocalizationMethodFieldNumber = 16;
        /// <summary>
        /// Field 16 stores the enum's int value; its tag 16 &lt;&lt; 3 | 0 = 128 needs eight bits,
        /// so it is written as the two varint bytes 128, 1, while ReadTag returns the decoded
        /// number 128.
        /// </summary>
        private LocalizationMethod localizationMethod_;
        /// <summary>
        /// The method used to localize
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public LocalizationMethod LocalizationMethod
        {
            get { return localizationMethod_; }
            set
            {
                localizationMethod_ = value;
            }
        }

        /// <summary>Field number for the "mean_benchmark_ttl_ms" field.</summary>
        public const int MeanBenchmarkTtlMsFieldNumber = 17;
        /// <summary>
        /// Field 17, varint with tag 17 &lt;&lt; 3 = 136, written as the bytes 136, 1.
        /// </summary>
        private ulong meanBenchmarkTtlMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong MeanBenchmarkTtlMs
        {
            get { return meanBenchmarkTtlMs_; }
            set
            {
                meanBenchmarkTtlMs_ = value;
            }
        }

        /// <summary>Field number for the "median_benchmark_ttl_ms" field.</summary>
        public const int MedianBenchmarkTtlMsFieldNumber = 18;
        /// <summary>
        /// Field 18, varint with tag 144, written as the bytes 144, 1.
        /// </summary>
        private ulong medianBenchmarkTtlMs_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong MedianBenchmarkTtlMs
        {
            get { return medianBenchmarkTtlMs_; }
            set
            {
                medianBenchmarkTtlMs_ = value;
            }
        }

        /// <summary>
        /// Any argument that is not a LocalizationStats, null included, becomes null through the as
        /// cast and so compares unequal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other)
        {
            return Equals(other as LocalizationStats);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(LocalizationStats other)
        {
            // Null is never equal, and the same reference is always equal without the
            // field-by-field walk.
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            // Integer and enum fields compare with plain != in declaration order, and the method
            // returns at the first mismatch.
            if (TimestampMs != other.TimestampMs) return false;
            if (TimeToLocalizeMs != other.TimeToLocalizeMs) return false;
            // Floats are compared by bit pattern, not with ==: two NaNs with the same bits count
            // as equal, which keeps Equals reflexive, while 0.0 and -0.0 differ because their sign
            // bits differ.
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Recall, other.Recall)) return false;
            if (SuccessCount != other.SuccessCount) return false;
            if (AttemptCount != other.AttemptCount) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MedianConfidence, other.MedianConfidence)) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MeanConfidence, other.MeanConfidence)) return false;
            if (MedianResponseTimeMs != other.MedianResponseTimeMs) return false;
            if (MeanResponseTimeMs != other.MeanResponseTimeMs) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MedianProjectionError, other.MedianProjectionError)) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MeanProjectionError, other.MeanProjectionError)) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MedianTranslationError, other.MedianTranslationError)) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MeanTranslationError, other.MeanTranslationError)) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MedianRotationError, other.MedianRotationError)) return false;
            if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MeanRotationError, other.MeanRotationError)) return false;
            if (LocalizationMethod != other.LocalizationMethod) return false;
            if (MeanBenchmarkTtlMs != other.MeanBenchmarkTtlMs) return false;
            if (MedianBenchmarkTtlMs != other.MedianBenchmarkTtlMs) return false;
            // Unknown fields count toward the value: two messages with the same known fields but
            // different unrecognized wire data are unequal, and the static object.Equals treats
            // two nulls as equal.
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode()
        {
            // Starts at 1 and XORs in the hash of each non-zero field, so a default instance with
            // no unknown fields hashes to 1; zero fields add nothing here, just as they add no
            // bytes on the wire.
            int hash = 1;
            // XOR lets equal hashes cancel: TimestampMs = 5 together with TimeToLocalizeMs = 5
            // leaves hash at 1, which only causes collisions, because Equals still compares every
            // field.
            if (TimestampMs != 0UL) hash ^= TimestampMs.GetHashCode();
            if (TimeToLocalizeMs != 0UL) hash ^= TimeToLocalizeMs.GetHashCode();
            // Floats hash through the same bitwise comparer that Equals uses, so messages that
            // Equals accepts, NaNs with identical bits included, get equal hashes.
            if (Recall != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Recall);
            if (SuccessCount != 0) hash ^= SuccessCount.GetHashCode();
            if (AttemptCount != 0) hash ^= AttemptCount.GetHashCode();
            if (MedianConfidence != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MedianConfidence);
            if (MeanConfidence != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MeanConfidence);
            if (MedianResponseTimeMs != 0UL) hash ^= MedianResponseTimeMs.GetHashCode();
            if (MeanResponseTimeMs != 0UL) hash ^= MeanResponseTimeMs.GetHashCode();
            if (MedianProjectionError != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MedianProjectionError);
            if (MeanProjectionError != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MeanProjectionError);
            if (MedianTranslationError != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MedianTranslationError);
            if (MeanTranslationError != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MeanTranslationError);
            if (MedianRotationError != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MedianRotationError);
            if (MeanRotationError != 0F) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MeanRotationError);
            // The enum is compared with its zero value, so the enum member numbered 0 never
            // changes the hash and never reaches the output.
            if (LocalizationMethod != 0) hash ^= LocalizationMethod.GetHashCode();
            if (MeanBenchmarkTtlMs != 0UL) hash ^= MeanBenchmarkTtlMs.GetHashCode();
            if (MedianBenchmarkTtlMs != 0UL) hash ^= MedianBenchmarkTtlMs.GetHashCode();
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString()
        {
            // Builds a JSON-style text of the message for debugging; the class's DebuggerDisplay
            // attribute shows this same string.
            return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            // The stream calls back into InternalWriteTo below with a WriteContext, so this public
            // entry point and the buffer-based path share one field writer.
            output.WriteRawMessage(this);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void Google.Protobuf.IBufferMessage.InternalWriteTo(ref Google.Protobuf.WriteContext output)
        {
            // Each block writes the tag built from field number and wire type, then the value; a
            // zero value writes nothing, and a reader then sees the field as absent and leaves its
            // own copy at zero.
            if (TimestampMs != 0UL)
            {
                output.WriteRawTag(8);
                output.WriteUInt64(TimestampMs);
            }
            if (TimeToLocalizeMs != 0UL)
            {
                output.WriteRawTag(16);
                output.WriteUInt64(TimeToLocalizeMs);
            }
            // The test != 0F is false for both 0.0 and -0.0, so neither sign of zero is written;
            // NaN compares unequal to zero and is written.
            if (Recall != 0F)
            {
                output.WriteRawTag(29);
                output.WriteFloat(Recall);
            }
            if (SuccessCount != 0)
            {
                output.WriteRawTag(32);
                output.WriteUInt32(SuccessCount);
            }
            if (AttemptCount != 0)
            {
                output.WriteRawTag(40);
                output.WriteUInt32(AttemptCount);
            }
            // The confidence and error floats follow one fixed-32 pattern: tags 53, 61, 85, 93,
            // 101, 109, 117 and 125 are field numbers 6, 7 and 10 to 15 shifted left three bits
            // with wire type 5 added.
            if (MedianConfidence != 0F)
            {
                output.WriteRawTag(53);
                output.WriteFloat(MedianConfidence);
            }
            if (MeanConfidence != 0F)
            {
                output.WriteRawTag(61);
                output.WriteFloat(MeanConfidence);
            }
            // Response times use varint tags 64 and 72, which are fields 8 and 9 with wire type 0.
            if (MedianResponseTimeMs != 0UL)
            {
                output.WriteRawTag(64);
                output.WriteUInt64(MedianResponseTimeMs);
            }
            if (MeanResponseTimeMs != 0UL)
            {
                output.WriteRawTag(72);
                output.WriteUInt64(MeanResponseTimeMs);
            }
            if (MedianProjectionError != 0F)
            {
                output.WriteRawTag(85);
                output.WriteFloat(MedianProjectionError);
            }
            if (MeanProjectionError != 0F)
            {
                output.WriteRawTag(93);
                output.WriteFloat(MeanProjectionError);
            }
            if (MedianTranslationError != 0F)
            {
                output.WriteRawTag(101);
                output.WriteFloat(MedianTranslationError);
            }
            if (MeanTranslationError != 0F)
            {
                output.WriteRawTag(109);
                output.WriteFloat(MeanTranslationError);
            }
            if (MedianRotationError != 0F)
            {
                output.WriteRawTag(117);
                output.WriteFloat(MedianRotationError);
            }
            if (MeanRotationError != 0F)
            {
                output.WriteRawTag(125);
                output.WriteFloat(MeanRotationError);
            }
            if (LocalizationMethod != 0)
            {
                // This is the two-byte varint for tag 128: the first byte holds the low seven bits
                // (all zero) plus the continuation bit, and the second byte's 1 holds bit 7,
                // together encoding 128.
                output.WriteRawTag(128, 1);
                // The enum goes out as an int varint; a negative value would be sign-extended to
                // ten bytes, and ComputeEnumSize counts that same length.
                output.WriteEnum((int) LocalizationMethod);
            }
            if (MeanBenchmarkTtlMs != 0UL)
            {
                output.WriteRawTag(136, 1);
                output.WriteUInt64(MeanBenchmarkTtlMs);
            }
            if (MedianBenchmarkTtlMs != 0UL)
            {
                output.WriteRawTag(144, 1);
                output.WriteUInt64(MedianBenchmarkTtlMs);
            }
            // Unknown fields are written last, after all known ones, so fields this class did not
            // recognize while parsing are written back out rather than dropped.
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize()
        {
            // Counts exactly the bytes InternalWriteTo writes, with the same zero checks in the
            // same order; the two methods must change together or the size and the output
            // disagree.
            int size = 0;
            if (TimestampMs != 0UL)
            {
                // Example: TimestampMs = 300 is nine bits, so its varint takes two bytes, and this
                // adds 1 tag byte + 2 = 3.
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt64Size(TimestampMs);
            }
            if (TimeToLocalizeMs != 0UL)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt64Size(TimeToLocalizeMs);
            }
            if (Recall != 0F)
            {
                // A fixed-width float always costs one tag byte plus four value bytes, so no size
                // helper is called.
                size += 1 + 4;
            }
            if (SuccessCount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(SuccessCount);
            }
            if (AttemptCount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt32Size(AttemptCount);
            }
            if (MedianConfidence != 0F)
            {
                size += 1 + 4;
            }
            if (MeanConfidence != 0F)
            {
                size += 1 + 4;
            }
            if (MedianResponseTimeMs != 0UL)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt64Size(MedianResponseTimeMs);
            }
            if (MeanResponseTimeMs != 0UL)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeUInt64Size(MeanResponseTimeMs);
            }
            if (MedianProjectionError != 0F)
            {
                size += 1 + 4;
            }
            if (MeanProjectionError != 0F)
            {
                size += 1 + 4;
            }
            if (MedianTranslationError != 0F)
            {
                size += 1 + 4;
            }
            if (MeanTranslationError != 0F)
            {
                size += 1 + 4;
            }
            if (MedianRotationError != 0F)
            {
                size += 1 + 4;
            }
            if (MeanRotationError != 0F)
            {
                size += 1 + 4;
            }
            if (LocalizationMethod != 0)
            {
                // Fields 16 to 18 add 2 for their two-byte tags; an enum whose int value is 1
                // costs 2 + 1 = 3 bytes.
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeEnumSize((int) LocalizationMethod);
            }
            if (MeanBenchmarkTtlMs != 0UL)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt64Size(MeanBenchmarkTtlMs);
            }
            if (MedianBenchmarkTtlMs != 0UL)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeUInt64Size(MedianBenchmarkTtlMs);
            }
            if (_unknownFields != null)
            {
                // Adds the encoded size of the unknown fields, their own tags included.
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(LocalizationStats other)
        {
            // A null source is ignored rather than rejected, and this instance stays unchanged.
            if (other == null)
            {
                return;
            }
            // Only non-zero source values overwrite, so merging cannot clear a field. Example:
            // with SuccessCount = 3 here, a source value of 0 leaves 3, while a source value of 4
            // replaces it.
            if (other.TimestampMs != 0UL)
            {
                TimestampMs = other.TimestampMs;
            }
            if (other.TimeToLocalizeMs != 0UL)
            {
                TimeToLocalizeMs = other.TimeToLocalizeMs;
            }
            if (other.Recall != 0F)
            {
                Recall = other.Recall;
            }
            if (other.SuccessCount != 0)
            {
                SuccessCount = other.SuccessCount;
            }
            if (other.AttemptCount != 0)
            {
                AttemptCount = other.AttemptCount;
            }
            if (other.MedianConfidence != 0F)
            {
                MedianConfidence = other.MedianConfidence;
            }
            if (other.MeanConfidence != 0F)
            {
                MeanConfidence = other.MeanConfidence;
            }
            if (other.MedianResponseTimeMs != 0UL)
            {
                MedianResponseTimeMs = other.MedianResponseTimeMs;
            }
            if (other.MeanResponseTimeMs != 0UL)
            {
                MeanResponseTimeMs = other.MeanResponseTimeMs;
            }
            if (other.MedianProjectionError != 0F)
            {
                MedianProjectionError = other.MedianProjectionError;
            }
            if (other.MeanProjectionError != 0F)
            {
                MeanProjectionError = other.MeanProjectionError;
            }
            if (other.MedianTranslationError != 0F)
            {
                MedianTranslationError = other.MedianTranslationError;
            }
            if (other.MeanTranslationError != 0F)
            {
                MeanTranslationError = other.MeanTranslationError;
            }
            if (other.MedianRotationError != 0F)
            {
                MedianRotationError = other.MedianRotationError;
            }
            if (other.MeanRotationError != 0F)
            {
                MeanRotationError = other.MeanRotationError;
            }
            if (other.LocalizationMethod != 0)
            {
                LocalizationMethod = other.LocalizationMethod;
            }
            if (other.MeanBenchmarkTtlMs != 0UL)
            {
                MeanBenchmarkTtlMs = other.MeanBenchmarkTtlMs;
            }
            if (other.MedianBenchmarkTtlMs != 0UL)
            {
                MedianBenchmarkTtlMs = other.MedianBenchmarkTtlMs;
            }
            // Unknown fields are combined rather than replaced, so unrecognized data from both
            // sides collects in this instance.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            // Parses into this existing instance: fields already set keep their values unless the
            // input carries them, so a clean parse needs a fresh instance.
            input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void Google.Protobuf.IBufferMessage.InternalMergeFrom(ref Google.Protobuf.ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or at the current length limit, which ends
            // the loop; each tag comes back as the decoded varint, so a two-byte tag arrives as
            // one number such as 128.
            while ((tag = input.ReadTag()) != 0)
            {
                switch(tag)
                {
                    default:
                        // A tag with no case is read and kept in _unknownFields instead of
                        // failing; this includes a known field number sent with another wire type,
                        // such as field 3 as a varint, which gives tag 24.
                        _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    // A field that appears more than once in the input is simply assigned again,
                    // so the last occurrence wins; concatenated encodings merge the same way.
                    case 8: {
                        TimestampMs = input.ReadUInt64();
                        break;
                    }
                    case 16: {
                        TimeToLocalizeMs = input.ReadUInt64();
                        break;
                    }
                    // ReadFloat consumes exactly four little-endian bytes, which matches the fixed
                    // 1 + 4 bytes that CalculateSize counts.
                    case 29: {
                        Recall = input.ReadFloat();
                        break;
                    }
                    case 32: {
                        SuccessCount = input.ReadUInt32();
                        break;
                    }
                    case 40: {
                        AttemptCount = input.ReadUInt32();
                        break;
                    }
                    case 53: {
                        MedianConfidence = input.ReadFloat();
                        break;
                    }
                    case 61: {
                        MeanConfidence = input.ReadFloat();
                        break;
                    }
                    case 64: {
                        MedianResponseTimeMs = input.ReadUInt64();
                        break;
                    }
                    case 72: {
                        MeanResponseTimeMs = input.ReadUInt64();
                        break;
                    }
                    case 85: {
                        MedianProjectionError = input.ReadFloat();
                        break;
                    }
                    case 93: {
                        MeanProjectionError = input.ReadFloat();
                        break;
                    }
                    case 101: {
                        MedianTranslationError = input.ReadFloat();
                        break;
                    }
                    case 109: {
                        MeanTranslationError = input.ReadFloat();
                        break;
                    }
                    case 117: {
                        MedianRotationError = input.ReadFloat();
                        break;
                    }
                    case 125: {
                        MeanRotationError = input.ReadFloat();
                        break;
                    }
                    case 128: {
                        // The int from the wire is cast to the enum without a range check, so a
                        // number with no named member is kept as that raw value and written back
                        // unchanged if it is non-zero.
                        LocalizationMethod = (global::Dravira.Seltano.AR.Protobuf.LocalizationMethod) input.ReadEnum();
                        break;
                    }
                    // Tags 136 and 144 are fields 17 and 18 with varint encoding, the decoded form
                    // of the two-byte tags InternalWriteTo writes.
                    case 136: {
                        MeanBenchmarkTtlMs = input.ReadUInt64();
                        break;
                    }
                    case 144: {
                        MedianBenchmarkTtlMs = input.ReadUInt64();
                        break;
                    }
                }
            }
        }
    }

    #endregion
}
