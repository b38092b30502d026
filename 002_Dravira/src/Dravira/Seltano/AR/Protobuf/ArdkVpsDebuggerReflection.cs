#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Dravira.Seltano.AR.Protobuf {

  /// <summary>Holder for reflection information generated from ardk_vps_debugger.proto</summary>
  public static partial class ArdkVpsDebuggerReflection {
    #region Descriptor
    /// <summary>File descriptor for ardk_vps_debugger.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this property first runs the static constructor, which the runtime guarantees
      // happens exactly once and before any static member is accessed. Because of that ordering,
      // callers see a fully built descriptor. If the constructor threw, every later access fails
      // with a TypeInitializationException rather than returning null.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned in exactly one place, the static constructor, and never reassigned, so every reader
    /// shares the same descriptor instance. The message and enum types listed below are tied to
    /// this instance, so replacing it would separate their reflection data from the descriptor that
    /// callers hold.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once per application domain, on the first access to any static member of this class,
    /// and the runtime makes that first run thread-safe. All the work happens here, including
    /// decoding the bytes and building the descriptor, so the first use of Descriptor pays the
    /// whole cost and later reads only return the field.
    /// </summary>
    static ArdkVpsDebuggerReflection() {
      // The fragments are joined in the order written and then base64-decoded, so they must stay
      // in exactly this sequence. Changing, reordering or dropping any one fragment changes the
      // decoded bytes. Convert.FromBase64String throws FormatException on malformed input, and
      // that exception would surface as a type-initialization failure for this class. The decoded
      // array is passed straight to the descriptor builder below and is not stored anywhere else.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CjVhcmdlby9hcmRrLW5leHQvY29tbW9uL3Byb3Rvcy9hcmRrX3Zwc19kZWJ1",
            "Z2dlci5wcm90bxIIYXJkay52cHMijAUKCVZwc0NvbmZpZxJGCh9jb250aW51",
            "b3VzX2xvY2FsaXphdGlvbl9lbmFibGVkGAEgASgIUh1jb250aW51b3VzTG9j",
            "YWxpemF0aW9uRW5hYmxlZBI2Chd0ZW1wb3JhbF9mdXNpb25fZW5hYmxlZBgC",
            "IAEoCFIVdGVtcG9yYWxGdXNpb25FbmFibGVkEksKInRyYW5zZm9ybV91cGRh",
            "dGVfc21vb3RoaW5nX2VuYWJsZWQYAyABKAhSH3RyYW5zZm9ybVVwZGF0ZVNt",
            "b290aGluZ0VuYWJsZWQSPAoaY2xvdWRfbG9jYWxpemF0aW9uX2VuYWJsZWQY",
            "BCABKAhSGGNsb3VkTG9jYWxpemF0aW9uRW5hYmxlZBI8ChpzbGlja19sb2Nh",
            "bGl6YXRpb25fZW5hYmxlZBgFIAEoCFIYc2xpY2tMb2NhbGl6YXRpb25FbmFi",
            "bGVkEkoKImNsb3VkX2xvY2FsaXplcl9pbml0aWFsX2ZyYW1lX3JhdGUYBiAB",
            "KAJSHmNsb3VkTG9jYWxpemVySW5pdGlhbEZyYW1lUmF0ZRJQCiVjbG91ZF9s",
            "b2NhbGl6ZXJfY29udGludW91c19mcmFtZV9yYXRlGAcgASgCUiFjbG91ZExv",
            "Y2FsaXplckNvbnRpbnVvdXNGcmFtZVJhdGUSOwoac2xpY2tfbG9jYWxpemVy",
            "X2ZyYW1lX3JhdGUYCCABKA1SF3NsaWNrTG9jYWxpemVyRnJhbWVSYXRlEjgK",
            "GGpwZWdfY29tcHJlc3Npb25fcXVhbGl0eRgJIAEoBVIWanBlZ0NvbXByZXNz",
            "aW9uUXVhbGl0eRIhCgx2cHNfZW5kcG9pbnQYCiABKAlSC3Zwc0VuZHBvaW50",
            "Iu8BCgVTdGFydBItChJzZXNzaW9uX2lkZW50aWZpZXIYASABKAxSEXNlc3Np",
            "b25JZGVudGlmaWVyEhsKCWZpbGVfcGF0aBgCIAEoCVIIZmlsZVBhdGgSGwoJ",
            "ZGF0ZV90aW1lGAMgASgJUghkYXRlVGltZRIhCgx0aW1lc3RhbXBfbXMYBCAB",
            "KARSC3RpbWVzdGFtcE1zEiYKD2RldmljZV9lbnZfaW5mbxgFIAEoCVINZGV2",
            "aWNlRW52SW5mbxIyCgp2cHNfY29uZmlnGAYgASgLMhMuYXJkay52cHMuVnBz",
            "Q29uZmlnUgl2cHNDb25maWciuwMKBkFuY2hvchJFChFhbmNob3JfZXZlbnRf",
            "dHlwZRgBIAEoDjIZLmFyZGsudnBzLkFuY2hvckV2ZW50VHlwZVIPYW5jaG9y",
            "RXZlbnRUeXBlEisKEWFuY2hvcl9pZGVudGlmaWVyGAIgASgMUhBhbmNob3JJ",
            "ZGVudGlmaWVyEkoKImFuY2hvcl90b19sb2NhbF90cmFja2luZ190cmFuc2Zv",
            "cm0YAyADKAJSHmFuY2hvclRvTG9jYWxUcmFja2luZ1RyYW5zZm9ybRJECg50",
            "cmFja2luZ19zdGF0ZRgEIAEoDjIdLmFyZGsudnBzLkFuY2hvclRyYWNraW5n",
            "U3RhdGVSDXRyYWNraW5nU3RhdGUSVwoVdHJhY2tpbmdfc3RhdGVfcmVhc29u",
            "GAUgASgOMiMuYXJkay52cHMuQW5jaG9yVHJhY2tpbmdTdGF0ZVJlYXNvblIT",
            "dHJhY2tpbmdTdGF0ZVJlYXNvbhIvChN0cmFja2luZ19jb25maWRlbmNlGAYg",
            "ASgCUhJ0cmFja2luZ0NvbmZpZGVuY2USIQoMdGltZXN0YW1wX21zGAcgASgE",
            "Ugt0aW1lc3RhbXBNcyK7AgoTTmV0d29ya1JlcXVlc3RTdGF0ZRItChJyZXF1",
            "ZXN0X2lkZW50aWZpZXIYASABKAxSEXJlcXVlc3RJZGVudGlmaWVyEjYKBnN0",
            "YXR1cxgCIAEoDjIeLmFyZGsudnBzLk5ldHdvcmtSZXF1ZXN0U3RhdHVzUgZz",
            "dGF0dXMSMAoEdHlwZRgDIAEoDjIcLmFyZGsudnBzLk5ldHdvcmtSZXF1ZXN0",
            "VHlwZVIEdHlwZRIsCgVlcnJvchgEIAEoDjIWLmFyZGsudnBzLk5ldHdvcmtF",
            "cnJvclIFZXJyb3ISIgoNc3RhcnRfdGltZV9tcxgFIAEoBFILc3RhcnRUaW1l",
            "TXMSHgoLZW5kX3RpbWVfbXMYBiABKARSCWVuZFRpbWVNcxIZCghmcmFtZV9p",
            "ZBgHIAEoBFIHZnJhbWVJZCLTAgoSTG9jYWxpemF0aW9uVXBkYXRlEk0KE2xv",
            "Y2FsaXphdGlvbl9tZXRob2QYASABKA4yHC5hcmRrLnZwcy5Mb2NhbGl6YXRp",
            "b25NZXRob2RSEmxvY2FsaXphdGlvbk1ldGhvZBInCg9ub2RlX2lkZW50aWZp",
            "ZXIYAiABKAxSDm5vZGVJZGVudGlmaWVyEjQKBnN0YXR1cxgDIAEoDjIcLmFy",
            "ZGsudnBzLkxvY2FsaXphdGlvblN0YXR1c1IGc3RhdHVzEh4KCmNvbmZpZGVu",
            "Y2UYBCABKAJSCmNvbmZpZGVuY2USGQoIZnJhbWVfaWQYBSABKARSB2ZyYW1l",
            "SWQSIQoMdGltZXN0YW1wX21zGAYgASgEUgt0aW1lc3RhbXBNcxIxChV0cmFj",
            "a2luZ190b19ub2RlX3Bvc2UYByADKAJSEnRyYWNraW5nVG9Ob2RlUG9zZSLs",
            "AwoFRnJhbWUSIQoMdGltZXN0YW1wX21zGAEgASgEUgt0aW1lc3RhbXBNcxIS",
            "CgRwb3NlGAIgAygCUgRwb3NlEhkKCGZyYW1lX2lkGAMgASgEUgdmcmFtZUlk",
            "Ej4KDnRyYWNraW5nX3N0YXRlGAQgASgOMhcuYXJkay52cHMuVHJhY2tpbmdT",
            "dGF0ZVINdHJhY2tpbmdTdGF0ZRIhCgxncHNfbGF0aXR1ZGUYBSABKAJSC2dw",
            "c0xhdGl0dWRlEiMKDWdwc19sb25naXR1ZGUYBiABKAJSDGdwc0xvbmdpdHVk",
            "ZRIhCgxncHNfYWx0aXR1ZGUYByABKAJSC2dwc0FsdGl0dWRlEjIKFWdwc192",
            "ZXJ0aWNhbF9hY2N1cmFjeRgIIAEoAlITZ3BzVmVydGljYWxBY2N1cmFjeRI2",
            "ChdncHNfaG9yaXpvbnRhbF9hY2N1cmFjeRgJIAEoAlIVZ3BzSG9yaXpvbnRh",
            "bEFjY3VyYWN5Eh4KCmludHJpbnNpY3MYCiADKAJSCmludHJpbnNpY3MSFAoF",
            "d2lkdGgYCyABKAJSBXdpZHRoEhYKBmhlaWdodBgMIAEoAlIGaGVpZ2h0EiwK",
            "EmZyYW1lX3RpbWVzdGFtcF9tcxgNIAEoBFIQZnJhbWVUaW1lc3RhbXBNcyIn",
            "CgpNYXBQb2ludDJEEhkKCHBvaW50XzJkGAEgAygCUgdwb2ludDJkIoAHChFM",
            "b2NhbGl6YXRpb25TdGF0cxIhCgx0aW1lc3RhbXBfbXMYASABKARSC3RpbWVz",
            "dGFtcE1zEi0KE3RpbWVfdG9fbG9jYWxpemVfbXMYAiABKARSEHRpbWVUb0xv",
            "Y2FsaXplTXMSFgoGcmVjYWxsGAMgASgCUgZyZWNhbGwSIwoNc3VjY2Vzc19j",
            "b3VudBgEIAEoDVIMc3VjY2Vzc0NvdW50EiMKDWF0dGVtcHRfY291bnQYBSAB",
            "KA1SDGF0dGVtcHRDb3VudBIrChFtZWRpYW5fY29uZmlkZW5jZRgGIAEoAlIQ",
            "bWVkaWFuQ29uZmlkZW5jZRInCg9tZWFuX2NvbmZpZGVuY2UYByABKAJSDm1l",
            "YW5Db25maWRlbmNlEjUKF21lZGlhbl9yZXNwb25zZV90aW1lX21zGAggASgE",
            "UhRtZWRpYW5SZXNwb25zZVRpbWVNcxIxChVtZWFuX3Jlc3BvbnNlX3RpbWVf",
            "bXMYCSABKARSEm1lYW5SZXNwb25zZVRpbWVNcxI2ChdtZWRpYW5fcHJvamVj",
            "dGlvbl9lcnJvchgKIAEoAlIVbWVkaWFuUHJvamVjdGlvbkVycm9yEjIKFW1l",
            "YW5fcHJvamVjdGlvbl9lcnJvchgLIAEoAlITbWVhblByb2plY3Rpb25FcnJv",
            "chI4ChhtZWRpYW5fdHJhbnNsYXRpb25fZXJyb3IYDCABKAJSFm1lZGlhblRy",
            "YW5zbGF0aW9uRXJyb3ISNAoWbWVhbl90cmFuc2xhdGlvbl9lcnJvchgNIAEo",
            "AlIUbWVhblRyYW5zbGF0aW9uRXJyb3ISMgoVbWVkaWFuX3JvdGF0aW9uX2Vy",
            "cm9yGA4gASgCUhNtZWRpYW5Sb3RhdGlvbkVycm9yEi4KE21lYW5fcm90YXRp",
            "b25fZXJyb3IYDyABKAJSEW1lYW5Sb3RhdGlvbkVycm9yEk0KE2xvY2FsaXph",
            "dGlvbl9tZXRob2QYECABKA4yHC5hcmRrLnZwcy5Mb2NhbGl6YXRpb25NZXRo",
            "b2RSEmxvY2FsaXphdGlvbk1ldGhvZBIxChVtZWFuX2JlbmNobWFya190dGxf",
            "bXMYESABKARSEm1lYW5CZW5jaG1hcmtUdGxNcxI1ChdtZWRpYW5fYmVuY2ht",
            "YXJrX3R0bF9tcxgSIAEoBFIUbWVkaWFuQmVuY2htYXJrVHRsTXMi+wIKE0dl",
            "b0xvY2F0aW9uVHJhY2tpbmcSIQoMdGltZXN0YW1wX21zGAEgASgEUgt0aW1l",
            "c3RhbXBNcxIjCg10cmFja2luZ190eXBlGAIgASgJUgx0cmFja2luZ1R5cGUS",
            "GgoIbGF0aXR1ZGUYAyABKAFSCGxhdGl0dWRlEhwKCWxvbmdpdHVkZRgEIAEo",
            "AVIJbG9uZ2l0dWRlEhoKCGFsdGl0dWRlGAUgASgBUghhbHRpdHVkZRIYCgdo",
            "ZWFkaW5nGAYgASgBUgdoZWFkaW5nEiEKDGV1bl9yb3RhdGlvbhgHIAMoAlIL",
            "ZXVuUm90YXRpb24SLwoTaG9yaXpvbnRhbF9hY2N1cmFjeRgIIAEoAVISaG9y",
            "aXpvbnRhbEFjY3VyYWN5EisKEXZlcnRpY2FsX2FjY3VyYWN5GAkgASgBUhB2",
            "ZXJ0aWNhbEFjY3VyYWN5EisKEXJvdGF0aW9uX2FjY3VyYWN5GAogASgBUhBy",
            "b3RhdGlvbkFjY3VyYWN5IiAKCEludEFycmF5EhQKBXZhbHVlGAEgAygFUgV2",
            "YWx1ZSIiCgpGbG9hdEFycmF5EhQKBXZhbHVlGAEgAygCUgV2YWx1ZSIjCgtE",
            "b3VibGVBcnJheRIUCgV2YWx1ZRgBIAMoAVIFdmFsdWUi9gEKCkN1c3RvbURh",
            "dGESFAoFbGFiZWwYASABKAlSBWxhYmVsEiEKC3N0cmluZ19kYXRhGAIgASgJ",
            "SABSCnN0cmluZ0RhdGESMQoJaW50X2FycmF5GAMgASgLMhIuYXJkay52cHMu",
            "SW50QXJyYXlIAFIIaW50QXJyYXkSNwoLZmxvYXRfYXJyYXkYBCABKAsyFC5h",
            "cmRrLnZwcy5GbG9hdEFycmF5SABSCmZsb2F0QXJyYXkSOgoMZG91YmxlX2Fy",
            "cmF5GAUgASgLMhUuYXJkay52cHMuRG91YmxlQXJyYXlIAFILZG91YmxlQXJy",
            "YXlCBwoFVmFsdWUixgUKFFZwc0RlYnVnZ2VyRGF0YUV2ZW50EicKBXN0YXJ0",
            "GAEgASgLMg8uYXJkay52cHMuU3RhcnRIAFIFc3RhcnQSKgoGYW5jaG9yGAIg",
            "ASgLMhAuYXJkay52cHMuQW5jaG9ySABSBmFuY2hvchJTChVuZXR3b3JrX3Jl",
            "cXVlc3Rfc3RhdGUYAyABKAsyHS5hcmRrLnZwcy5OZXR3b3JrUmVxdWVzdFN0",
            "YXRlSABSE25ldHdvcmtSZXF1ZXN0U3RhdGUSTwoTbG9jYWxpemF0aW9uX3Vw",
            "ZGF0ZRgEIAEoCzIcLmFyZGsudnBzLkxvY2FsaXphdGlvblVwZGF0ZUgAUhJs",
            "b2NhbGl6YXRpb25VcGRhdGUSJwoFZnJhbWUYBSABKAsyDy5hcmRrLnZwcy5G",
            "cmFtZUgAUgVmcmFtZRI4CgxtYXBfcG9pbnRfMmQYBiABKAsyFC5hcmRrLnZw",
            "cy5NYXBQb2ludDJESABSCm1hcFBvaW50MmQSUwoWdnBzX2xvY2FsaXphdGlv",
            "bl9zdGF0cxgHIAEoCzIbLmFyZGsudnBzLkxvY2FsaXphdGlvblN0YXRzSABS",
            "FHZwc0xvY2FsaXphdGlvblN0YXRzElcKGHNsaWNrX2xvY2FsaXphdGlvbl9z",
            "dGF0cxgIIAEoCzIbLmFyZGsudnBzLkxvY2FsaXphdGlvblN0YXRzSABSFnNs",
            "aWNrTG9jYWxpemF0aW9uU3RhdHMSUwoVZ2VvX2xvY2F0aW9uX3RyYWNraW5n",
            "GAkgASgLMh0uYXJkay52cHMuR2VvTG9jYXRpb25UcmFja2luZ0gAUhNnZW9M",
            "b2NhdGlvblRyYWNraW5nEjcKC2N1c3RvbV9kYXRhGAogASgLMhQuYXJkay52",
            "cHMuQ3VzdG9tRGF0YUgAUgpjdXN0b21EYXRhQhQKEnZwc19kZWJ1Z2dlcl9l",
            "dmVudCo/ChNBbmNob3JUcmFja2luZ1N0YXRlEg4KCk5vdFRyYWNrZWQQABIL",
            "CgdMaW1pdGVkEAESCwoHVHJhY2tlZBACKoQBChlBbmNob3JUcmFja2luZ1N0",
            "YXRlUmVhc29uEggKBE5vbmUQABIQCgxJbml0aWFsaXppbmcQARILCgdSZW1v",
            "dmVkEAISEQoNSW50ZXJuYWxFcnJvchADEhQKEFBlcm1pc3Npb25EZW5pZWQQ",
            "BBIVChFGYXRhbE5ldHdvcmtFcnJvchAFKmQKD0FuY2hvckV2ZW50VHlwZRIa",
            "ChZVbmtub3duQW5jaG9yRXZlbnRUeXBlEAASDwoLQW5jaG9yQWRkZWQQARIR",
            "Cg1BbmNob3JVcGRhdGVkEAISEQoNQW5jaG9yUmVtb3ZlZBADKmAKFE5ldHdv",
            "cmtSZXF1ZXN0U3RhdHVzEh8KG1Vua25vd25OZXR3b3JrUmVxdWVzdFN0YXR1",
            "cxAAEgsKB1BlbmRpbmcQARIOCgpTdWNjZXNzZnVsEAISCgoGRmFpbGVkEAMq",
            "WAoSTmV0d29ya1JlcXVlc3RUeXBlEgwKCExvY2FsaXplEAASDAoIR2V0R3Jh",
            "cGgQARIUChBHZXRSZXBsYWNlZE5vZGVzEAISEAoMUmVnaXN0ZXJOb2RlEAMq",
            "tAEKDE5ldHdvcmtFcnJvchIQCgxVbmtub3duRXJyb3IQABILCgdOb0Vycm9y",
            "EAESGAoUQmFkTmV0d29ya0Nvbm5lY3Rpb24QAhINCglCYWRBcGlLZXkQAxIZ",
            "ChVQZXJtaXNzaW9uRGVuaWVkRXJyb3IQBBIZChVSZXF1ZXN0c0xpbWl0RXhj",
            "ZWVkZWQQBRISCg5JbnRlcm5hbFNlcnZlchAGEhIKDkludGVybmFsQ2xpZW50",
            "EAcqZgoSTG9jYWxpemF0aW9uU3RhdHVzEh0KGVVua25vd25Mb2NhbGl6YXRp",
            "b25TdGF0dXMQABILCgdGYWlsdXJlEAESFwoTTGltaXRlZExvY2FsaXphdGlv",
            "bhACEgsKB1N1Y2Nlc3MQAypHChJMb2NhbGl6YXRpb25NZXRob2QSHQoZVW5r",
            "bm93bkxvY2FsaXphdGlvbk1ldGhvZBAAEgcKA1ZwcxABEgkKBVNsaWNrEAIq",
            "XgoNVHJhY2tpbmdTdGF0ZRITCg9UcmFja2luZ1Vua25vd24QABISCg5UcmFj",
            "a2luZ0ZhaWxlZBABEhAKDFRyYWNraW5nUG9vchACEhIKDlRyYWNraW5nTm9y",
            "bWFsEANCIKoCHU5pYW50aWMuTGlnaHRzaGlwLkFSLlByb3RvYnVmYgZwcm90",
            "bzM="));
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Dravira.Seltano.AR.Protobuf.AnchorTrackingState), typeof(global::Dravira.Seltano.AR.Protobuf.AnchorTrackingStateReason), typeof(global::Dravira.Seltano.AR.Protobuf.AnchorEventType), typeof(global::Dravira.Seltano.AR.Protobuf.NetworkRequestStatus), typeof(global::Dravira.Seltano.AR.Protobuf.NetworkRequestType), typeof(global::Dravira.Seltano.AR.Protobuf.NetworkError), typeof(global::Dravira.Seltano.AR.Protobuf.LocalizationStatus), typeof(global::Dravira.Seltano.AR.Protobuf.LocalizationMethod), typeof(global::Dravira.Seltano.AR.Protobuf.TrackingState), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.VpsConfig), global::Dravira.Seltano.AR.Protobuf.VpsConfig.Parser, new[]{ "ContinuousLocalizationEnabled", "TemporalFusionEnabled", "TransformUpdateSmoothingEnabled", "CloudLocalizationEnabled", "SlickLocalizationEnabled", "CloudLocalizerInitialFrameRate", "CloudLocalizerContinuousFrameRate", "SlickLocalizerFrameRate", "JpegCompressionQuality", "VpsEndpoint" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.Start), global::Dravira.Seltano.AR.Protobuf.Start.Parser, new[]{ "SessionIdentifier", "FilePath", "DateTime", "TimestampMs", "DeviceEnvInfo", "VpsConfig" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.Anchor), global::Dravira.Seltano.AR.Protobuf.Anchor.Parser, new[]{ "AnchorEventType", "AnchorIdentifier", "AnchorToLocalTrackingTransform", "TrackingState", "TrackingStateReason", "TrackingConfidence", "TimestampMs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.NetworkRequestState), global::Dravira.Seltano.AR.Protobuf.NetworkRequestState.Parser, new[]{ "RequestIdentifier", "Status", "Type", "Error", "StartTimeMs", "EndTimeMs", "FrameId" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.LocalizationUpdate), global::Dravira.Seltano.AR.Protobuf.LocalizationUpdate.Parser, new[]{ "LocalizationMethod", "NodeIdentifier", "Status", "Confidence", "FrameId", "TimestampMs", "TrackingToNodePose" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.Frame), global::Dravira.Seltano.AR.Protobuf.Frame.Parser, new[]{ "TimestampMs", "Pose", "FrameId", "TrackingState", "GpsLatitude", "GpsLongitude", "GpsAltitude", "GpsVerticalAccuracy", "GpsHorizontalAccuracy", "Intrinsics", "Width", "Height", "FrameTimestampMs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.MapPoint2D), global::Dravira.Seltano.AR.Protobuf.MapPoint2D.Parser, new[]{ "Point2D" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.LocalizationStats), global::Dravira.Seltano.AR.Protobuf.LocalizationStats.Parser, new[]{ "TimestampMs", "TimeToLocalizeMs", "Recall", "SuccessCount", "AttemptCount", "MedianConfidence", "MeanConfidence", "MedianResponseTimeMs", "MeanResponseTimeMs", "MedianProjectionError", "MeanProjectionError", "MedianTranslationError", "MeanTranslationError", "MedianRotationError", "MeanRotationError", "LocalizationMethod", "MeanBenchmarkTtlMs", "MedianBenchmarkTtlMs" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.GeoLocationTracking), global::Dravira.Seltano.AR.Protobuf.GeoLocationTracking.Parser, new[]{ "TimestampMs", "TrackingType", "Latitude", "Longitude", "Altitude", "Heading", "EunRotation", "HorizontalAccuracy", "VerticalAccuracy", "RotationAccuracy" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.IntArray), global::Dravira.Seltano.AR.Protobuf.IntArray.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.FloatArray), global::Dravira.Seltano.AR.Protobuf.FloatArray.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.DoubleArray), global::Dravira.Seltano.AR.Protobuf.DoubleArray.Parser, new[]{ "Value" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.CustomData), global::Dravira.Seltano.AR.Protobuf.CustomData.Parser, new[]{ "Label", "StringData", "IntArray", "FloatArray", "DoubleArray" }, new[]{ "Value" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Dravira.Seltano.AR.Protobuf.VpsDebuggerDataEvent), global::Dravira.Seltano.AR.Protobuf.VpsDebuggerDataEvent.Parser, new[]{ "Start", "Anchor", "NetworkRequestState", "LocalizationUpdate", "Frame", "MapPoint2D", "VpsLocalizationStats", "SlickLocalizationStats", "GeoLocationTracking", "CustomData" }, new[]{ "VpsDebuggerEvent" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
