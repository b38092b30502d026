#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace VpsFrontend.Protogen
{

    /// <summary>
    /// Response proto from VPS Datalayer Service for GetDataLayer.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    public sealed class GetDataLayerResponse : pb::IMessage<GetDataLayerResponse>
        , pb::IBufferMessage
    {
        private pb::UnknownFieldSet _unknownFields;

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static pb::MessageParser<GetDataLayerResponse> Parser { get { return _parser; } }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            get { return global::VpsFrontend.Protogen.VpsFrontendApiReflection.Descriptor.MessageTypes[34]; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public GetDataLayerResponse() {
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public GetDataLayerResponse(GetDataLayerResponse other) : this() {
            requestIdentifier_ = other.requestIdentifier_;
            dataLayerName_ = other.dataLayerName_;
            dataLayerVersion_ = other.dataLayerVersion_;
            algorithm_ = other.algorithm_;
            algorithmVersion_ = other.algorithmVersion_;
            dataLayerItems_ = other.dataLayerItems_.Clone();
            statusCode_ = other.statusCode_;
            switch (other.EntityIdentifierCase) {
                case EntityIdentifierOneofCase.NodeIdentifier:
                    NodeIdentifier = other.NodeIdentifier;
                    break;
                case EntityIdentifierOneofCase.SpaceIdentifier:
                    SpaceIdentifier = other.SpaceIdentifier;
                    break;
            }

            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public GetDataLayerResponse Clone() {
            return new GetDataLayerResponse(this);
        }

        /// <summary>Field number for the "request_identifier" field.</summary>
        public const int RequestIdentifierFieldNumber = 1;
        private string requestIdentifier_ = "";
        /// <summary>
        /// Request identifier received with the request
        ///this will be used as the response id
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string RequestIdentifier {
            get { return requestIdentifier_; }
            set {
                requestIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "node_identifier" field.</summary>
        public const int NodeIdentifierFieldNumber = 2;
        /// <summary>
        /// extracted VPS node identifier
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string NodeIdentifier {
            get { return HasNodeIdentifier ? (string) entityIdentifier_ : ""; }
            set {
                entityIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                entityIdentifierCase_ = EntityIdentifierOneofCase.NodeIdentifier;
            }
        }
        /// <summary>Gets whether the "node_identifier" field is set</summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool HasNodeIdentifier {
            get { return entityIdentifierCase_ == EntityIdentifierOneofCase.NodeIdentifier; }
        }
        /// <summary>Clears the value of the "node_identifier" field</summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearNodeIdentifier() {
            if (HasNodeIdentifier) {
                ClearEntityIdentifier();
            }
        }

        /// <summary>Field number for the "space_identifier" field.</summary>
        public const int SpaceIdentifierFieldNumber = 3;
        /// <summary>
        /// spaceIdentifier that the node belongs to
        /// gVPS does not store node to space mapping information since nodes can only
        /// belong to one space
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string SpaceIdentifier {
            get { return HasSpaceIdentifier ? (string) entityIdentifier_ : ""; }
            set {
                entityIdentifier_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                entityIdentifierCase_ = EntityIdentifierOneofCase.SpaceIdentifier;
            }
        }
        /// <summary>Gets whether the "space_identifier" field is set</summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool HasSpaceIdentifier {
            get { return entityIdentifierCase_ == EntityIdentifierOneofCase.SpaceIdentifier; }
        }
        /// <summary>Clears the value of the "space_identifier" field</summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearSpaceIdentifier() {
            if (HasSpaceIdentifier) {
                ClearEntityIdentifier();
            }
        }

        /// <summary>Field number for the "data_layer_name" field.</summary>
        public const int DataLayerNameFieldNumber = 4;
        private string dataLayerName_ = "";
        /// <summary>
        /// name of the data layer (e.g. gv-vision-clouds)
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string DataLayerName {
            get { return dataLayerName_; }
            set {
                dataLayerName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "data_layer_version" field.</summary>
        public const int DataLayerVersionFieldNumber = 5;
        private long dataLayerVersion_;
        /// <summary>
        /// version of the data layer that the data_layer_items provided belong to
        /// this information is crucial if the client has stale data layers so that
        /// it can re-fetch the dat layer from the service
        ///currently datalayer versioning is not enabled
        ///but this is an added parameter for the feature that will be enabled in the future-
        ///thus returning 0 for data layer version in all getdatalayer responses
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public long DataLayerVersion {
            get { return dataLayerVersion_; }
            set {
                dataLayerVersion_ = value;
            }
        }

        /// <summary>Field number for the "algorithm" field.</summary>
        public const int AlgorithmFieldNumber = 6;
        private string algorithm_ = "";
        /// <summary>
        /// algorithm name that consumes the data layer
        /// the data layer items are tightly coupled with the consuming algorithm
        /// though the data layers are named based on the data they store
        /// there is a chance that the data layer will not work correctly unless
        /// it is used with the intended algorithm
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string Algorithm {
            get { return algorithm_; }
            set {
                algorithm_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "algorithm_version" field.</summary>
        public const int AlgorithmVersionFieldNumber = 7;
        private string algorithmVersion_ = "";
        /// <summary>
        /// version of the algorithm that uses the data
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public string AlgorithmVersion {
            get { return algorithmVersion_; }
            set {
                algorithmVersion_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        /// <summary>Field number for the "data_layer_items" field.</summary>
        public const int DataLayerItemsFieldNumber = 8;
        private static readonly pb::FieldCodec<global::VpsFrontend.Protogen.GetDataLayerResponse.Types.Data> _repeated_dataLayerItems_codec
            = pb::FieldCodec.ForMessage(66, global::VpsFrontend.Protogen.GetDataLayerResponse.Types.Data.Parser);
        private readonly pbc::RepeatedField<global::VpsFrontend.Protogen.GetDataLayerResponse.Types.Data> dataLayerItems_ = new pbc::RepeatedField<global::VpsFrontend.Protogen.GetDataLayerResponse.Types.Data>();
        /// <summary>
        /// the actual data stored in the data layer/store
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public pbc::RepeatedField<global::VpsFrontend.Protogen.GetDataLayerResponse.Types.Data> DataLayerItems {
            get { return dataLayerItems_; }
        }

        /// <summary>Field number for the "status_code" field.</summary>
        public const int StatusCodeFieldNumber = 9;
        private global::VpsFrontend.Protogen.StatusCode statusCode_;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public global::VpsFrontend.Protogen.StatusCode StatusCode {
            get { return statusCode_; }
            set {
                statusCode_ = value;
            }
        }

        private object entityIdentifier_;
        /// <summary>Enum of possible cases for the "entity_identifier" oneof.</summary>
        public enum EntityIdentifierOneofCase {
            None = 0,
            NodeIdentifier = 2,
            SpaceIdentifier = 3,
        }
        private EntityIdentifierOneofCase entityIdentifierCase_ = EntityIdentifierOneofCase.None;
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public EntityIdentifierOneofCase EntityIdentifierCase {
            get { return entityIdentifierCase_; }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void ClearEntityIdentifier() {
            entityIdentifierCase_ = EntityIdentifierOneofCase.None;
            entityIdentifier_ = null;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as GetDataLayerResponse);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public bool Equals(GetDataLayerResponse other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            if (RequestIdentifier != other.RequestIdentifier) return false;
            if (NodeIdentifier != other.NodeIdentifier) return false;
            if (SpaceIdentifier != other.SpaceIdentifier) return false;
            if (DataLayerName != other.DataLayerName) return false;
            if (DataLayerVersion != other.DataLayerVersion) return false;
            if (Algorithm != other.Algorithm) return false;
            if (AlgorithmVersion != other.AlgorithmVersion) return false;
            if(!dataLayerItems_.Equals(other.dataLayerItems_)) return false;
            if (StatusCode != other.StatusCode) return false;
            if (EntityIdentifierCase != other.EntityIdentifierCase) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            if (RequestIdentifier.Length != 0) hash ^= RequestIdentifier.GetHashCode();
            if (HasNodeIdentifier) hash ^= NodeIdentifier.GetHashCode();
            if (HasSpaceIdentifier) hash ^= SpaceIdentifier.GetHashCode();
            if (DataLayerName.Length != 0) hash ^= DataLayerName.GetHashCode();
            if (DataLayerVersion != 0L) hash ^= DataLayerVersion.GetHashCode();
            if (Algorithm.Length != 0) hash ^= Algorithm.GetHashCode();
            if (AlgorithmVersion.Length != 0) hash ^= AlgorithmVersion.GetHashCode();
            hash ^= dataLayerItems_.GetHashCode();
            if (StatusCode != 0) hash ^= StatusCode.GetHashCode();
            hash ^= (int) entityIdentifierCase_;
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public override string ToString() {
            return pb::JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            if (RequestIdentifier.Length != 0) {
                output.WriteRawTag(10);
                output.WriteString(RequestIdentifier);
            }
            if (HasNodeIdentifier) {
                output.WriteRawTag(18);
                output.WriteString(NodeIdentifier);
            }
            if (HasSpaceIdentifier) {
                output.WriteRawTag(26);
                output.WriteString(SpaceIdentifier);
            }
            if (DataLayerName.Length != 0) {
                output.WriteRawTag(34);
                output.WriteString(DataLayerName);
            }
            if (DataLayerVersion != 0L) {
                output.WriteRawTag(40);
                output.WriteInt64(DataLayerVersion);
            }
            if (Algorithm.Length != 0) {
                output.WriteRawTag(50);
                output.WriteString(Algorithm);
            }
            if (AlgorithmVersion.Length != 0) {
                output.WriteRawTag(58);
                output.WriteString(AlgorithmVersion);
            }
            dataLayerItems_.WriteTo(ref output, _repeated_dataLayerItems_codec);
            if (StatusCode != 0) {
                output.WriteRawTag(72);
                output.WriteEnum((int) StatusCode);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (RequestIdentifier.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(RequestIdentifier);
            }
            if (HasNodeIdentifier) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(NodeIdentifier);
            }
            if (HasSpaceIdentifier) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(SpaceIdentifier);
            }
            if (DataLayerName.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(DataLayerName);
            }
            if (DataLayerVersion != 0L) {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(DataLayerVersion);
            }
            if (Algorithm.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Algorithm);
            }
            if (AlgorithmVersion.Length != 0) {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(AlgorithmVersion);
            }
            size += dataLayerItems_.CalculateSize(_repeated_dataLayerItems_codec);
            if (StatusCode != 0) {
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StatusCode);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(GetDataLayerResponse other) {
            if (other == null) {
                return;
            }
            if (other.RequestIdentifier.Length != 0) {
                RequestIdentifier = other.RequestIdentifier;
            }
            if (other.DataLayerName.Length != 0) {
                DataLayerName = other.DataLayerName;
            }
            if (other.DataLayerVersion != 0L) {
                DataLayerVersion = other.DataLayerVersion;
            }
            if (other.Algorithm.Length != 0) {
                Algorithm = other.Algorithm;
            }
            if (other.AlgorithmVersion.Length != 0) {
                AlgorithmVersion = other.AlgorithmVersion;
            }
            dataLayerItems_.Add(other.dataLayerItems_);
            if (other.StatusCode != 0) {
                StatusCode = other.StatusCode;
            }
            switch (other.EntityIdentifierCase) {
                case EntityIdentifierOneofCase.NodeIdentifier:
                    NodeIdentifier = other.NodeIdentifier;
                    break;
                case EntityIdentifierOneofCase.SpaceIdentifier:
                    SpaceIdentifier = other.SpaceIdentifier;
                    break;
            }

            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            while ((tag = input.ReadTag()) != 0) {
                switch(tag) {
                    default:
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        RequestIdentifier = input.ReadString();
                        break;
                    }
                    case 18: {
                        NodeIdentifier = input.ReadString();
                        break;
                    }
                    case 26: {
                        SpaceIdentifier = input.ReadString();
                        break;
                    }
                    case 34: {
                        DataLayerName = input.ReadString();
                        break;
                    }
                    case 40: {
                        DataLayerVersion = input.ReadInt64();
                        break;
                    }
                    case 50: {
                        Algorithm = input.ReadString();
                        break;
                    }
                    case 58: {
                        AlgorithmVersion = input.ReadString();
                        break;
                    }
                    case 66: {
                        dataLayerItems_.AddEntriesFrom(ref input, _repeated_dataLayerItems_codec);
                        break;
                    }
                    case 72: {
                        statusCode_ = (global::VpsFrontend.Protogen.StatusCode) input.ReadEnum();
                        break;
                    }
                }
            }
        }

        private static readonly pb::MessageParser<GetDataLayerResponse> _parser = new pb::MessageParser<GetDataLayerResponse>(() => new GetDataLayerResponse());

        /// <summary>Container for nested types declared in the GetDataLayerResponse message type.</summary>
        [DebuggerNonUserCode]
        [GeneratedCode("protoc", null)]
        public static class Types {
            /// <summary>
            /// Data in a Data Layer item
            /// </summary>
            [DebuggerDisplay("{ToString(),nq}")]
            public sealed class Data : pb::IMessage<Data>
                , pb::IBufferMessage
            {
                private pb::UnknownFieldSet _unknownFields;

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public static pb::MessageParser<Data> Parser { get { return _parser; } }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public static pbr::MessageDescriptor Descriptor {
                    get { return global::VpsFrontend.Protogen.GetDataLayerResponse.Descriptor.NestedTypes[0]; }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                pbr::MessageDescriptor pb::IMessage.Descriptor {
                    get { return Descriptor; }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Data() {
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Data(Data other) : this() {
                    key_ = other.key_;
                    dataBlob_ = other.dataBlob_;
                    dataUrl_ = other.dataUrl_;
                    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public Data Clone() {
                    return new Data(this);
                }

                /// <summary>Field number for the "key" field.</summary>
                public const int KeyFieldNumber = 1;
                private long key_;
                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public long Key {
                    get { return key_; }
                    set {
                        key_ = value;
                    }
                }

                /// <summary>Field number for the "data_blob" field.</summary>
                public const int DataBlobFieldNumber = 2;
                private pb::ByteString dataBlob_ = pb::ByteString.Empty;
                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public pb::ByteString DataBlob {
                    get { return dataBlob_; }
                    set {
                        dataBlob_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                    }
                }

                /// <summary>Field number for the "data_url" field.</summary>
                public const int DataUrlFieldNumber = 3;
                private string dataUrl_ = "";
                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public string DataUrl {
                    get { return dataUrl_; }
                    set {
                        dataUrl_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public override bool Equals(object other) {
                    return Equals(other as Data);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public bool Equals(Data other) {
                    if (ReferenceEquals(other, null)) {
                        return false;
                    }
                    if (ReferenceEquals(other, this)) {
                        return true;
                    }
                    if (Key != other.Key) return false;
                    if (DataBlob != other.DataBlob) return false;
                    if (DataUrl != other.DataUrl) return false;
                    return Equals(_unknownFields, other._unknownFields);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public override int GetHashCode() {
                    int hash = 1;
                    if (Key != 0L) hash ^= Key.GetHashCode();
                    if (DataBlob.Length != 0) hash ^= DataBlob.GetHashCode();
                    if (DataUrl.Length != 0) hash ^= DataUrl.GetHashCode();
                    if (_unknownFields != null) {
                        hash ^= _unknownFields.GetHashCode();
                    }
                    return hash;
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public override string ToString() {
                    return pb::JsonFormatter.ToDiagnosticString(this);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public void WriteTo(pb::CodedOutputStream output) {
                    output.WriteRawMessage(this);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
                    if (Key != 0L) {
                        output.WriteRawTag(8);
                        output.WriteInt64(Key);
                    }
                    if (DataBlob.Length != 0) {
                        output.WriteRawTag(18);
                        output.WriteBytes(DataBlob);
                    }
                    if (DataUrl.Length != 0) {
                        output.WriteRawTag(26);
                        output.WriteString(DataUrl);
                    }
                    if (_unknownFields != null) {
                        _unknownFields.WriteTo(ref output);
                    }
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public int CalculateSize() {
                    int size = 0;
                    if (Key != 0L) {
                        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Key);
                    }
                    if (DataBlob.Length != 0) {
                        size += 1 + pb::CodedOutputStream.ComputeBytesSize(DataBlob);
                    }
                    if (DataUrl.Length != 0) {
                        size += 1 + pb::CodedOutputStream.ComputeStringSize(DataUrl);
                    }
                    if (_unknownFields != null) {
                        size += _unknownFields.CalculateSize();
                    }
                    return size;
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public void MergeFrom(Data other) {
                    if (other == null) {
                        return;
                    }
                    if (other.Key != 0L) {
                        Key = other.Key;
                    }
                    if (other.DataBlob.Length != 0) {
                        DataBlob = other.DataBlob;
                    }
                    if (other.DataUrl.Length != 0) {
                        DataUrl = other.DataUrl;
                    }
                    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                public void MergeFrom(pb::CodedInputStream input) {
                    input.ReadRawMessage(this);
                }

                [DebuggerNonUserCode]
                [GeneratedCode("protoc", null)]
                void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
                    uint tag;
                    while ((tag = input.ReadTag()) != 0) {
                        switch(tag) {
                            default:
                                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                                break;
                            case 8: {
                                Key = input.ReadInt64();
                                break;
                            }
                            case 18: {
                                DataBlob = input.ReadBytes();
                                break;
                            }
                            case 26: {
                                DataUrl = input.ReadString();
                                break;
                            }
                        }
                    }
                }

                private static readonly pb::MessageParser<Data> _parser = new pb::MessageParser<Data>(() => new Data());
            }

        }
    }

}

#endregion Designer generated code
