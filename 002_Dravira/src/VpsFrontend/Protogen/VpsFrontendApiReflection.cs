/*
 * Builds and exposes, once per process, the protobuf reflection descriptor for a localization
 * front-end API: its messages, the StatusCode enum and the service methods that take and return
 * those messages. The static constructor decodes an embedded Base64 blob into descriptor bytes and
 * passes them to FileDescriptor.FromGeneratedCode, together with the descriptors this file depends
 * on and a table that ties each CLR message type to its parser and property names. The result is
 * stored in a private static field and read through the Descriptor property. Callers only ever
 * read Descriptor, and that first read triggers the whole build.
 */
using System;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using pbr = global::Google.Protobuf.Reflection;

namespace VpsFrontend.Protogen
{
    /// <summary>
    /// Holder for reflection information generated from vps_frontend_api.proto
    /// </summary>
    public static class VpsFrontendApiReflection {

        #region Descriptor
        /// <summary>File descriptor for vps_frontend_api.proto</summary>
        public static Google.Protobuf.Reflection.FileDescriptor Descriptor {
            // Needs no null check or lazy-init logic: the CLR runs the static constructor to
            // completion before this getter can run, so any caller that gets here sees the
            // assigned descriptor. If construction threw, this getter is never reached and callers
            // get a TypeInitializationException instead.
            get { return descriptor; }
        }
        /// <summary>
        /// Written exactly once, by the static constructor, and only read afterwards through
        /// Descriptor. The descriptor object is shared by every caller, so treat it as read-only.
        /// </summary>
        private static Google.Protobuf.Reflection.FileDescriptor descriptor;

        /// <summary>
        /// The CLR runs this at most once per type, on first use, and serializes it across threads,
        /// so no extra locking is needed. Any exception thrown here, such as a bad Base64 string or
        /// a CLR type whose property names do not match the descriptor, surfaces as a
        /// TypeInitializationException. After that the type stays unusable for the rest of the
        /// process, and Descriptor throws on every later access.
        /// </summary>
        static VpsFrontendApiReflection() {
          // The concatenated string literals form one Base64 text. Decoding it yields the
          // serialized protobuf file descriptor that FromGeneratedCode parses.
          // Convert.FromBase64String throws FormatException if the text is malformed, for example
          // if a fragment is edited so the length is no longer a multiple of four or an invalid
          // character appears. The descriptor's message, field and service definitions live only
          // in these bytes, so any change here must stay consistent with the CLR type table passed
          // below.
          byte[] descriptorData = System.Convert.FromBase64String(
              "Ckhhcmdlby9sb2NhbGl6YXRpb24tc2VydmljZS92cHMtZnJvbnRlbmQvcHJv" +
                "dG8vYXBpL3Zwc19mcm9udGVuZF9hcGkucHJvdG8SFXZwc19mcm9udGVuZC5w" +
                "cm90b2dlbho5YXJnZW8vbG9jYWxpemF0aW9uLXNlcnZpY2UvY29tbW9uL3By" +
                "b3RvL3R5cGVzL3R5cGVzLnByb3RvGhxnb29nbGUvcHJvdG9idWYvc3RydWN0" +
                "LnByb3RvIi0KDFNlc3Npb25TdGF0ZRIdCgpzZXNzaW9uX2lkGAEgASgJUglz" +
                "ZXNzaW9uSWQiygQKE0xvY2FsaXphdGlvblJlcXVlc3QSLQoScmVxdWVzdF9p" +
                "ZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0SWRlbnRpZmllchInCgZmcmFtZXMY" +
                "AiADKAsyDy5wcm90b2dlbi5GcmFtZVIGZnJhbWVzEkYKEWNvb3JkaW5hdGVf" +
                "c3BhY2VzGAMgAygLMhkucHJvdG9nZW4uQ29vcmRpbmF0ZVNwYWNlUhBjb29y" +
                "ZGluYXRlU3BhY2VzElYKFmxvY2FsaXphdGlvbl9hbGdvcml0aG0YBCABKA4y" +
                "Hy5wcm90b2dlbi5Mb2NhbGl6YXRpb25BbGdvcml0aG1SFWxvY2FsaXphdGlv" +
                "bkFsZ29yaXRobRJICg1zZXNzaW9uX3N0YXRlGAUgASgLMiMudnBzX2Zyb250" +
                "ZW5kLnByb3RvZ2VuLlNlc3Npb25TdGF0ZVIMc2Vzc2lvblN0YXRlEhIKBHRh" +
                "Z3MYBiADKAlSBHRhZ3MSIQoMYWNjZXNzX3Rva2VuGAcgASgJUgthY2Nlc3NU" +
                "b2tlbhI4Cgp2aXNpYmlsaXR5GAggASgOMhgucHJvdG9nZW4uTm9kZVZpc2li" +
                "aWxpdHlSCnZpc2liaWxpdHkSLAoSYXJfY29tbW9uX21ldGFkYXRhGAkgASgJ" +
                "UhBhckNvbW1vbk1ldGFkYXRhEiwKEmluY2x1ZGVfZmFzdF9ub2RlcxgKIAEo" +
                "CFIQaW5jbHVkZUZhc3ROb2RlcxIkCg51c2VfdG9wX3NwYWNlcxgLIAEoCFIM" +
                "dXNlVG9wU3BhY2VzIqQGChRMb2NhbGl6YXRpb25SZXNwb25zZRItChJyZXF1" +
                "ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEkIKC3N0" +
                "YXR1c19jb2RlGAIgASgOMiEudnBzX2Zyb250ZW5kLnByb3RvZ2VuLlN0YXR1" +
                "c0NvZGVSCnN0YXR1c0NvZGUSXQohY2xpZW50X3RyYWNraW5nX3RvX25vZGVf" +
                "dHJhbnNmb3JtGAMgASgLMhMucHJvdG9nZW4uVHJhbnNmb3JtUh1jbGllbnRU" +
                "cmFja2luZ1RvTm9kZVRyYW5zZm9ybRInCg9ub2RlX2lkZW50aWZpZXIYBCAB" +
                "KAlSDm5vZGVJZGVudGlmaWVyEh4KCmNvbmZpZGVuY2UYBSABKAJSCmNvbmZp" +
                "ZGVuY2USSAoNc2Vzc2lvbl9zdGF0ZRgGIAEoCzIjLnZwc19mcm9udGVuZC5w" +
                "cm90b2dlbi5TZXNzaW9uU3RhdGVSDHNlc3Npb25TdGF0ZRKJAQodcmVjb21t" +
                "ZW5kZWRfbm9kZV9mb3JfdHJhY2tpbmcYByABKAsyRi52cHNfZnJvbnRlbmQu" +
                "cHJvdG9nZW4uTG9jYWxpemF0aW9uUmVzcG9uc2UuUmVjb21tZW5kZWROb2Rl" +
                "Rm9yVHJhY2tpbmdSGnJlY29tbWVuZGVkTm9kZUZvclRyYWNraW5nElMKFWxv" +
                "Y2FsaXphdGlvbl9tZXRhZGF0YRgIIAEoCzIeLnByb3RvZ2VuLkxvY2FsaXph" +
                "dGlvbk1ldGFkYXRhUhRsb2NhbGl6YXRpb25NZXRhZGF0YRIfCgtpc19wcm9t" +
                "b3RlZBgJIAEoCFIKaXNQcm9tb3RlZBqkAQoaUmVjb21tZW5kZWROb2RlRm9y" +
                "VHJhY2tpbmcSJwoPbm9kZV9pZGVudGlmaWVyGAEgASgJUg5ub2RlSWRlbnRp" +
                "ZmllchJdCiFjbGllbnRfdHJhY2tpbmdfdG9fbm9kZV90cmFuc2Zvcm0YAiAB" +
                "KAsyEy5wcm90b2dlbi5UcmFuc2Zvcm1SHWNsaWVudFRyYWNraW5nVG9Ob2Rl" +
                "VHJhbnNmb3JtIoYCChtMb2NhbGl6YXRpb25FeHRlbmRlZFJlcXVlc3QSXQoU" +
                "bG9jYWxpemF0aW9uX3JlcXVlc3QYASABKAsyKi52cHNfZnJvbnRlbmQucHJv" +
                "dG9nZW4uTG9jYWxpemF0aW9uUmVxdWVzdFITbG9jYWxpemF0aW9uUmVxdWVz" +
                "dBJUCgdvcHRpb25zGAIgASgLMjoudnBzX2Zyb250ZW5kLnByb3RvZ2VuLkxv" +
                "Y2FsaXphdGlvbkV4dGVuZGVkUmVxdWVzdC5PcHRpb25zUgdvcHRpb25zGjIK" +
                "B09wdGlvbnMSIQoMZnVsbF9yZXN1bHRzGAIgASgIUgtmdWxsUmVzdWx0c0oE" +
                "CAEQAiLUAwocTG9jYWxpemF0aW9uRXh0ZW5kZWRSZXNwb25zZRJuCg12cHNf" +
                "cmVzcG9uc2VzGAEgAygLMkkudnBzX2Zyb250ZW5kLnByb3RvZ2VuLkxvY2Fs" +
                "aXphdGlvbkV4dGVuZGVkUmVzcG9uc2UuUmVzcG9uc2VXaXRoQWxnb3JpdGht" +
                "Ugx2cHNSZXNwb25zZXMSLgoTYmVzdF9yZXNwb25zZV9pbmRleBgCIAEoBVIR" +
                "YmVzdFJlc3BvbnNlSW5kZXgakwIKFVJlc3BvbnNlV2l0aEFsZ29yaXRobRJg" +
                "ChVsb2NhbGl6YXRpb25fcmVzcG9uc2UYASABKAsyKy52cHNfZnJvbnRlbmQu" +
                "cHJvdG9nZW4uTG9jYWxpemF0aW9uUmVzcG9uc2VSFGxvY2FsaXphdGlvblJl" +
                "c3BvbnNlElYKFmxvY2FsaXphdGlvbl9hbGdvcml0aG0YAiABKA4yHy5wcm90" +
                "b2dlbi5Mb2NhbGl6YXRpb25BbGdvcml0aG1SFWxvY2FsaXphdGlvbkFsZ29y" +
                "aXRobRIqChFjYW5kaWRhdGVfbm9kZV9pZBgDIAEoCVIPY2FuZGlkYXRlTm9k" +
                "ZUlkEhQKBWVycm9yGAQgASgJUgVlcnJvciKVBAoOR2V0TWVzaFJlcXVlc3QS" +
                "FwoHbm9kZV9pZBgBIAEoCVIGbm9kZUlkEksKCW1lc2hfdHlwZRgCIAEoDjIu" +
                "LnZwc19mcm9udGVuZC5wcm90b2dlbi5HZXRNZXNoUmVxdWVzdC5NZXNoVHlw" +
                "ZVIIbWVzaFR5cGUSIQoMYWNjZXNzX3Rva2VuGAMgASgJUgthY2Nlc3NUb2tl" +
                "bhIsChJhcl9jb21tb25fbWV0YWRhdGEYBCABKAlSEGFyQ29tbW9uTWV0YWRh" +
                "dGESSAoSbWVzaF9leHBvcnRfZm9ybWF0GAUgASgOMhoucHJvdG9nZW4uTWVz" +
                "aEV4cG9ydEZvcm1hdFIQbWVzaEV4cG9ydEZvcm1hdBItChJyZXF1ZXN0X2lk" +
                "ZW50aWZpZXIYBiABKAlSEXJlcXVlc3RJZGVudGlmaWVyItIBCghNZXNoVHlw" +
                "ZRIPCgtVTlNQRUNJRklFRBAAEg8KC0hJR0hSRVNfUkdCEAESFAoQSElHSFJF" +
                "U19TRU1BTlRJQxACEhEKDURFQ0lNQVRFRF9SR0IQAxIWChJERUNJTUFURURf" +
                "U0VNQU5USUMQBBIMCghURVhUVVJFRBAFEhQKEEhJR0hSRVNfQ09WRVJBR0UQ" +
                "BhIWChJERUNJTUFURURfQ09WRVJBR0UQBxIQCgxNRUdBTU9ERV9SR0IQCBIV" +
                "ChFNRUdBTU9ERV9URVhUVVJFRBAJItYCCg9HZXRNZXNoUmVzcG9uc2USGwoJ" +
                "bWVzaF9kYXRhGAEgASgMUghtZXNoRGF0YRIhCgx0ZXh0dXJlX2RhdGEYAiAB" +
                "KAxSC3RleHR1cmVEYXRhEi4KE2NvbnZlcnRlZF9tZXNoX2RhdGEYAyABKAxS" +
                "EWNvbnZlcnRlZE1lc2hEYXRhEigKEGdsdGZfYmluYXJ5X2RhdGEYBCABKAxS" +
                "DmdsdGZCaW5hcnlEYXRhEjYKC21lc2hfYW5jaG9yGAUgASgLMhUucHJvdG9n" +
                "ZW4uTWFuYWdlZFBvc2VSCm1lc2hBbmNob3ISLQoScmVxdWVzdF9pZGVudGlm" +
                "aWVyGAYgASgJUhFyZXF1ZXN0SWRlbnRpZmllchJCCgtzdGF0dXNfY29kZRgH" +
                "IAEoDjIhLnZwc19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0" +
                "dXNDb2RlIqYCChlDcmVhdGVNYW5hZ2VkUG9zZXNSZXF1ZXN0Ei0KEnJlcXVl" +
                "c3RfaWRlbnRpZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXISIQoMYWNj" +
                "ZXNzX3Rva2VuGAIgASgJUgthY2Nlc3NUb2tlbhI8Cg1sb2NhbGl6YXRpb25z" +
                "GAMgAygLMhYucHJvdG9nZW4uTG9jYWxpemF0aW9uUg1sb2NhbGl6YXRpb25z" +
                "EksKD2NyZWF0aW9uX2lucHV0cxgEIAMoCzIiLnByb3RvZ2VuLk1hbmFnZWRQ" +
                "b3NlQ3JlYXRpb25JbnB1dFIOY3JlYXRpb25JbnB1dHMSLAoSYXJfY29tbW9u" +
                "X21ldGFkYXRhGAUgASgJUhBhckNvbW1vbk1ldGFkYXRhIswBChpDcmVhdGVN" +
                "YW5hZ2VkUG9zZXNSZXNwb25zZRItChJyZXF1ZXN0X2lkZW50aWZpZXIYASAB" +
                "KAlSEXJlcXVlc3RJZGVudGlmaWVyEjsKCWNyZWF0aW9ucxgCIAMoCzIdLnBy" +
                "b3RvZ2VuLk1hbmFnZWRQb3NlQ3JlYXRpb25SCWNyZWF0aW9ucxJCCgtzdGF0" +
                "dXNfY29kZRgDIAEoDjIhLnZwc19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXND" +
                "b2RlUgpzdGF0dXNDb2RlIpYCChpSZXNvbHZlTWFuYWdlZFBvc2VzUmVxdWVz" +
                "dBItChJyZXF1ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlm" +
                "aWVyEiEKDGFjY2Vzc190b2tlbhgCIAEoCVILYWNjZXNzVG9rZW4SPAoNbG9j" +
                "YWxpemF0aW9ucxgDIAMoCzIWLnByb3RvZ2VuLkxvY2FsaXphdGlvblINbG9j" +
                "YWxpemF0aW9ucxI6Cg1tYW5hZ2VkX3Bvc2VzGAQgAygLMhUucHJvdG9nZW4u" +
                "TWFuYWdlZFBvc2VSDG1hbmFnZWRQb3NlcxIsChJhcl9jb21tb25fbWV0YWRh" +
                "dGEYBSABKAlSEGFyQ29tbW9uTWV0YWRhdGEinQIKJENyZWF0ZU1hbmFnZWRQ" +
                "b3Nlc1dpdGhPZmZzZXRzUmVxdWVzdBItChJyZXF1ZXN0X2lkZW50aWZpZXIY" +
                "ASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEksKFnJlZmVyZW5jZV9tYW5hZ2Vk" +
                "X3Bvc2UYAiABKAsyFS5wcm90b2dlbi5NYW5hZ2VkUG9zZVIUcmVmZXJlbmNl" +
                "TWFuYWdlZFBvc2USSwoPY3JlYXRpb25faW5wdXRzGAMgAygLMiIucHJvdG9n" +
                "ZW4uTWFuYWdlZFBvc2VDcmVhdGlvbklucHV0Ug5jcmVhdGlvbklucHV0cxIs" +
                "ChJhcl9jb21tb25fbWV0YWRhdGEYBCABKAlSEGFyQ29tbW9uTWV0YWRhdGEi" +
                "0wEKG1Jlc29sdmVNYW5hZ2VkUG9zZXNSZXNwb25zZRItChJyZXF1ZXN0X2lk" +
                "ZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEkEKC3Jlc29sdXRp" +
                "b25zGAIgAygLMh8ucHJvdG9nZW4uTWFuYWdlZFBvc2VSZXNvbHV0aW9uUgty" +
                "ZXNvbHV0aW9ucxJCCgtzdGF0dXNfY29kZRgDIAEoDjIhLnZwc19mcm9udGVu" +
                "ZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0dXNDb2RlIuUECg9HZXRHcmFw" +
                "aFJlcXVlc3QSLQoScmVxdWVzdF9pZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0" +
                "SWRlbnRpZmllchIqCgNncHMYAiABKAsyGC5wcm90b2dlbi5HUFNDb29yZGlu" +
                "YXRlc1IDZ3BzEhYKBnJhZGl1cxgDIAEoDVIGcmFkaXVzEhsKCW1heF9ub2Rl" +
                "cxgEIAEoDVIIbWF4Tm9kZXMSIQoMYWNjZXNzX3Rva2VuGAUgASgJUgthY2Nl" +
                "c3NUb2tlbhIsChJhcl9jb21tb25fbWV0YWRhdGEYBiABKAlSEGFyQ29tbW9u" +
                "TWV0YWRhdGESRQoRdGFyZ2V0X2dyYXBoX25vZGUYByABKAsyGS5wcm90b2dl" +
                "bi5UYXJnZXRHcmFwaE5vZGVSD3RhcmdldEdyYXBoTm9kZRIsChJpbmNsdWRl" +
                "X2Zhc3Rfbm9kZXMYCCABKAhSEGluY2x1ZGVGYXN0Tm9kZXMSIwoNZXhjbHVk" +
                "ZV9lZGdlcxgJIAEoCFIMZXhjbHVkZUVkZ2VzEi4KE2RlZmF1bHRfc3BhY2Vz" +
                "X29ubHkYCiABKAhSEWRlZmF1bHRTcGFjZXNPbmx5Eh8KC2RhdGFfbGF5ZXJz" +
                "GAsgAygJUgpkYXRhTGF5ZXJzEjAKFGluY2x1ZGVfbm9kZV9jZW50ZXJzGAwg" +
                "ASgIUhJpbmNsdWRlTm9kZUNlbnRlcnMSVAoacmVxdWVzdGVkX25vZGVfZGF0" +
                "YV9sYXllcnMYDSADKA4yFy5wcm90b2dlbi5EYXRhTGF5ZXJOYW1lUhdyZXF1" +
                "ZXN0ZWROb2RlRGF0YUxheWVycyKvAgoQR2V0R3JhcGhSZXNwb25zZRItChJy" +
                "ZXF1ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEiQK" +
                "BW5vZGVzGAIgAygLMg4ucHJvdG9nZW4uTm9kZVIFbm9kZXMSJAoFZWRnZXMY" +
                "AyADKAsyDi5wcm90b2dlbi5FZGdlUgVlZGdlcxJCCgtzdGF0dXNfY29kZRgE" +
                "IAEoDjIhLnZwc19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0" +
                "dXNDb2RlEiQKDnRhcmdldF9ub2RlX2lkGAUgASgJUgx0YXJnZXROb2RlSWQS" +
                "NgoLbm9kZUNlbnRlcnMYBiADKAsyFC5wcm90b2dlbi5Ob2RlQ2VudGVyUgtu" +
                "b2RlQ2VudGVycyKdAQobR2V0TWFuYWdlZFBvc2VDb25maWdSZXF1ZXN0Ei0K" +
                "EnJlcXVlc3RfaWRlbnRpZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXIS" +
                "IQoMYWNjZXNzX3Rva2VuGAIgASgJUgthY2Nlc3NUb2tlbhIsChJhcl9jb21t" +
                "b25fbWV0YWRhdGEYAyABKAlSEGFyQ29tbW9uTWV0YWRhdGEi2QEKHEdldE1h" +
                "bmFnZWRQb3NlQ29uZmlnUmVzcG9uc2USLQoScmVxdWVzdF9pZGVudGlmaWVy" +
                "GAEgASgJUhFyZXF1ZXN0SWRlbnRpZmllchJCCgtzdGF0dXNfY29kZRgCIAEo" +
                "DjIhLnZwc19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0dXND" +
                "b2RlEkYKBmNvbmZpZxgDIAEoCzIuLnZwc19mcm9udGVuZC5wcm90b2dlbi5N" +
                "YW5hZ2VkUG9zZVNlcnZlckNvbmZpZ1IGY29uZmlnIksKF01hbmFnZWRQb3Nl" +
                "U2VydmVyQ29uZmlnEjAKFHVzZV9jbG91ZF9wcm9jZXNzaW5nGAEgASgIUhJ1" +
                "c2VDbG91ZFByb2Nlc3NpbmciywEKHlJlZ2lzdGVyTWFuYWdlZFBvc2VOb2Rl" +
                "UmVxdWVzdBItChJyZXF1ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJ" +
                "ZGVudGlmaWVyEiEKDGFjY2Vzc190b2tlbhgCIAEoCVILYWNjZXNzVG9rZW4S" +
                "KQoQbm9kZV9pZGVudGlmaWVycxgDIAMoCVIPbm9kZUlkZW50aWZpZXJzEiwK" +
                "EmFyX2NvbW1vbl9tZXRhZGF0YRgEIAEoCVIQYXJDb21tb25NZXRhZGF0YSKU" +
                "AQofUmVnaXN0ZXJNYW5hZ2VkUG9zZU5vZGVSZXNwb25zZRItChJyZXF1ZXN0" +
                "X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEkIKC3N0YXR1" +
                "c19jb2RlGAIgASgOMiEudnBzX2Zyb250ZW5kLnByb3RvZ2VuLlN0YXR1c0Nv" +
                "ZGVSCnN0YXR1c0NvZGUixAEKF0dldFJlcGxhY2VkTm9kZXNSZXF1ZXN0Ei0K" +
                "EnJlcXVlc3RfaWRlbnRpZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXIS" +
                "IQoMYWNjZXNzX3Rva2VuGAIgASgJUgthY2Nlc3NUb2tlbhIpChBub2RlX2lk" +
                "ZW50aWZpZXJzGAMgAygJUg9ub2RlSWRlbnRpZmllcnMSLAoSYXJfY29tbW9u" +
                "X21ldGFkYXRhGAQgASgJUhBhckNvbW1vbk1ldGFkYXRhIuYBChhHZXRSZXBs" +
                "YWNlZE5vZGVzUmVzcG9uc2USLQoScmVxdWVzdF9pZGVudGlmaWVyGAEgASgJ" +
                "UhFyZXF1ZXN0SWRlbnRpZmllchJXChh0cmFuc2Zvcm1fdG9fYWN0aXZlX25v" +
                "ZGUYAiADKAsyHi5wcm90b2dlbi5FZGdlRnJvbVJlcGxhY2VkTm9kZVIVdHJh" +
                "bnNmb3JtVG9BY3RpdmVOb2RlEkIKC3N0YXR1c19jb2RlGAMgASgOMiEudnBz" +
                "X2Zyb250ZW5kLnByb3RvZ2VuLlN0YXR1c0NvZGVSCnN0YXR1c0NvZGUi2wEK" +
                "EUdldE1lc2hVcmxSZXF1ZXN0EikKEG5vZGVfaWRlbnRpZmllcnMYASADKAlS" +
                "D25vZGVJZGVudGlmaWVycxI+Cg5tZXNoX2FsZ29yaXRobRgCIAEoDjIXLnBy" +
                "b3RvZ2VuLk1lc2hBbGdvcml0aG1SDW1lc2hBbGdvcml0aG0SLAoSYXJfY29t" +
                "bW9uX21ldGFkYXRhGAMgASgJUhBhckNvbW1vbk1ldGFkYXRhEi0KEnJlcXVl" +
                "c3RfaWRlbnRpZmllchgEIAEoCVIRcmVxdWVzdElkZW50aWZpZXIixQEKEkdl" +
                "dE1lc2hVcmxSZXNwb25zZRI8Cg5ub2RlX21lc2hfZGF0YRgBIAMoCzIWLnBy" +
                "b3RvZ2VuLk5vZGVNZXNoRGF0YVIMbm9kZU1lc2hEYXRhEi0KEnJlcXVlc3Rf" +
                "aWRlbnRpZmllchgCIAEoCVIRcmVxdWVzdElkZW50aWZpZXISQgoLc3RhdHVz" +
                "X2NvZGUYAyABKA4yIS52cHNfZnJvbnRlbmQucHJvdG9nZW4uU3RhdHVzQ29k" +
                "ZVIKc3RhdHVzQ29kZSJiChhHZXREZWZhdWx0QW5jaG9yc1JlcXVlc3QSLQoS" +
                "cmVxdWVzdF9pZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0SWRlbnRpZmllchIX" +
                "Cgdwb2lfaWRzGAIgAygJUgZwb2lJZHMixAEKGUdldERlZmF1bHRBbmNob3Jz" +
                "UmVzcG9uc2USLQoScmVxdWVzdF9pZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0" +
                "SWRlbnRpZmllchI0Cgtwb2lfYW5jaG9ycxgCIAMoCzITLnByb3RvZ2VuLlBv" +
                "aUFuY2hvclIKcG9pQW5jaG9ycxJCCgtzdGF0dXNfY29kZRgDIAEoDjIhLnZw" +
                "c19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0dXNDb2RlItYC" +
                "ChRVcGxvYWRNYXBEYXRhUmVxdWVzdBItChJyZXF1ZXN0X2lkZW50aWZpZXIY" +
                "ASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEhUKBnBvaV9pZBgCIAEoCVIFcG9p" +
                "SWQSOwoNc2Nhbl9tZXRhZGF0YRgDIAEoCzIWLnByb3RvZ2VuLlNjYW5NZXRh" +
                "ZGF0YVIMc2Nhbk1ldGFkYXRhEkEKD3NlcXVlbmNlX3NwbGl0cxgEIAEoCzIY" +
                "LnByb3RvZ2VuLlNlcXVlbmNlU3BsaXRzUg5zZXF1ZW5jZVNwbGl0cxIoCgVl" +
                "ZGdlcxgFIAMoCzISLnByb3RvZ2VuLkZhc3RFZGdlUgVlZGdlcxItChJpbmNy" +
                "ZW1lbnRhbF91cGxvYWQYBiABKAhSEWluY3JlbWVudGFsVXBsb2FkEh8KC3Nr" +
                "aXBfc3BhY2VzGAcgASgIUgpza2lwU3BhY2VzIqcBChVVcGxvYWRNYXBEYXRh" +
                "UmVzcG9uc2USLQoScmVxdWVzdF9pZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0" +
                "SWRlbnRpZmllchJCCgtzdGF0dXNfY29kZRgCIAEoDjIhLnZwc19mcm9udGVu" +
                "ZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0dXNDb2RlEhsKCWVycm9yX21z" +
                "ZxgDIAEoCVIIZXJyb3JNc2cinwEKEEdldFNwbGF0c1JlcXVlc3QSLQoScmVx" +
                "dWVzdF9pZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0SWRlbnRpZmllchIZCghu" +
                "b2RlX2lkcxgCIAMoCVIHbm9kZUlkcxJBCg9zcGxhdF9hbGdvcml0aG0YAyAB" +
                "KA4yGC5wcm90b2dlbi5TcGxhdEFsZ29yaXRobVIOc3BsYXRBbGdvcml0aG0i" +
                "vAEKEUdldFNwbGF0c1Jlc3BvbnNlEi0KEnJlcXVlc3RfaWRlbnRpZmllchgB" +
                "IAEoCVIRcmVxdWVzdElkZW50aWZpZXISNAoLbm9kZV9zcGxhdHMYAiADKAsy" +
                "Ey5wcm90b2dlbi5Ob2RlU3BsYXRSCm5vZGVTcGxhdHMSQgoLc3RhdHVzX2Nv" +
                "ZGUYAyABKA4yIS52cHNfZnJvbnRlbmQucHJvdG9nZW4uU3RhdHVzQ29kZVIK" +
                "c3RhdHVzQ29kZSJxChNHZXRTcGFjZURhdGFSZXF1ZXN0Ei0KEnJlcXVlc3Rf" +
                "aWRlbnRpZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXISKwoRc3BhY2Vf" +
                "aWRlbnRpZmllcnMYAiADKAlSEHNwYWNlSWRlbnRpZmllcnMixgEKFEdldFNw" +
                "YWNlRGF0YVJlc3BvbnNlEi0KEnJlcXVlc3RfaWRlbnRpZmllchgBIAEoCVIR" +
                "cmVxdWVzdElkZW50aWZpZXISQgoLc3RhdHVzX2NvZGUYAiABKA4yIS52cHNf" +
                "ZnJvbnRlbmQucHJvdG9nZW4uU3RhdHVzQ29kZVIKc3RhdHVzQ29kZRI7Cg9z" +
                "cGFjZV9kYXRhX2xpc3QYAyADKAsyEy5wcm90b2dlbi5TcGFjZURhdGFSDXNw" +
                "YWNlRGF0YUxpc3QipAEKFEdldFRodW1ibmFpbHNSZXF1ZXN0Ei0KEnJlcXVl" +
                "c3RfaWRlbnRpZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXISGQoIbm9k" +
                "ZV9pZHMYAiADKAlSB25vZGVJZHMSQgoOdGh1bWJuYWlsX3R5cGUYAyABKA4y" +
                "Gy5wcm90b2dlbi5Ob2RlVGh1bWJuYWlsVHlwZVINdGh1bWJuYWlsVHlwZSLM" +
                "AQoVR2V0VGh1bWJuYWlsc1Jlc3BvbnNlEi0KEnJlcXVlc3RfaWRlbnRpZmll" +
                "chgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXISQAoPbm9kZV90aHVtYm5haWxz" +
                "GAIgAygLMhcucHJvdG9nZW4uTm9kZVRodW1ibmFpbFIObm9kZVRodW1ibmFp" +
                "bHMSQgoLc3RhdHVzX2NvZGUYAyABKA4yIS52cHNfZnJvbnRlbmQucHJvdG9n" +
                "ZW4uU3RhdHVzQ29kZVIKc3RhdHVzQ29kZSLZAQoTR2V0RGF0YUxheWVyUmVx" +
                "dWVzdBItChJyZXF1ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVu" +
                "dGlmaWVyEikKD25vZGVfaWRlbnRpZmllchgCIAEoCUgAUg5ub2RlSWRlbnRp" +
                "ZmllchIrChBzcGFjZV9pZGVudGlmaWVyGAMgASgJSABSD3NwYWNlSWRlbnRp" +
                "ZmllchImCg9kYXRhX2xheWVyX25hbWUYBCABKAlSDWRhdGFMYXllck5hbWVC" +
                "EwoRZW50aXR5X2lkZW50aWZpZXIixQQKFEdldERhdGFMYXllclJlc3BvbnNl" +
                "Ei0KEnJlcXVlc3RfaWRlbnRpZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZp" +
                "ZXISKQoPbm9kZV9pZGVudGlmaWVyGAIgASgJSABSDm5vZGVJZGVudGlmaWVy" +
                "EisKEHNwYWNlX2lkZW50aWZpZXIYAyABKAlIAFIPc3BhY2VJZGVudGlmaWVy" +
                "EiYKD2RhdGFfbGF5ZXJfbmFtZRgEIAEoCVINZGF0YUxheWVyTmFtZRIsChJk" +
                "YXRhX2xheWVyX3ZlcnNpb24YBSABKANSEGRhdGFMYXllclZlcnNpb24SHAoJ" +
                "YWxnb3JpdGhtGAYgASgJUglhbGdvcml0aG0SKwoRYWxnb3JpdGhtX3ZlcnNp" +
                "b24YByABKAlSEGFsZ29yaXRobVZlcnNpb24SWgoQZGF0YV9sYXllcl9pdGVt" +
                "cxgIIAMoCzIwLnZwc19mcm9udGVuZC5wcm90b2dlbi5HZXREYXRhTGF5ZXJS" +
                "ZXNwb25zZS5EYXRhUg5kYXRhTGF5ZXJJdGVtcxJCCgtzdGF0dXNfY29kZRgJ" +
                "IAEoDjIhLnZwc19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0" +
                "dXNDb2RlGlAKBERhdGESEAoDa2V5GAEgASgDUgNrZXkSGwoJZGF0YV9ibG9i" +
                "GAIgASgMUghkYXRhQmxvYhIZCghkYXRhX3VybBgDIAEoCVIHZGF0YVVybEIT" +
                "ChFlbnRpdHlfaWRlbnRpZmllciKfAQocR2V0RGF0YUxheWVyVXBsb2FkVXJs" +
                "UmVxdWVzdBItChJyZXF1ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJ" +
                "ZGVudGlmaWVyEhcKB25vZGVfaWQYAiABKAlSBm5vZGVJZBI3Cgx1cGxvYWRf" +
                "dHlwZXMYAyADKA4yFC5wcm90b2dlbi5VcGxvYWRUeXBlUgt1cGxvYWRUeXBl" +
                "cyLiAQodR2V0RGF0YUxheWVyVXBsb2FkVXJsUmVzcG9uc2USLQoScmVxdWVz" +
                "dF9pZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0SWRlbnRpZmllchJCCgtzdGF0" +
                "dXNfY29kZRgCIAEoDjIhLnZwc19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXND" +
                "b2RlUgpzdGF0dXNDb2RlEk4KFW5vZGVfZGF0YV9sYXllcl9pdGVtcxgDIAMo" +
                "CzIbLnByb3RvZ2VuLk5vZGVEYXRhTGF5ZXJJdGVtUhJub2RlRGF0YUxheWVy" +
                "SXRlbXMi3AEKF0dldFNjYW5VcGxvYWRVcmxSZXF1ZXN0Ei0KEnJlcXVlc3Rf" +
                "aWRlbnRpZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXISNQoHY29udGV4" +
                "dBgCIAEoDjIbLnByb3RvZ2VuLlNjYW5VcGxvYWRDb250ZXh0Ugdjb250ZXh0" +
                "EjYKCHVybF90eXBlGAMgASgOMhsucHJvdG9nZW4uU2NhblVwbG9hZFVybFR5" +
                "cGVSB3VybFR5cGUSIwoNc3VibWlzc2lvbl9pZBgEIAEoCVIMc3VibWlzc2lv" +
                "bklkItEBChhHZXRTY2FuVXBsb2FkVXJsUmVzcG9uc2USLQoScmVxdWVzdF9p" +
                "ZGVudGlmaWVyGAEgASgJUhFyZXF1ZXN0SWRlbnRpZmllchIjCg1zdWJtaXNz" +
                "aW9uX2lkGAIgASgJUgxzdWJtaXNzaW9uSWQSQgoLc3RhdHVzX2NvZGUYAyAB" +
                "KA4yIS52cHNfZnJvbnRlbmQucHJvdG9nZW4uU3RhdHVzQ29kZVIKc3RhdHVz" +
                "Q29kZRIdCgpzaWduZWRfdXJsGAQgASgJUglzaWduZWRVcmwiWgoZU2NhblVw" +
                "bG9hZENvbXBsZXRlUmVxdWVzdBIjCg1zdWJtaXNzaW9uX2lkGAEgASgJUgxz" +
                "dWJtaXNzaW9uSWQSGAoHc3VjY2VzcxgCIAEoCFIHc3VjY2VzcyJgChpTY2Fu" +
                "VXBsb2FkQ29tcGxldGVSZXNwb25zZRJCCgtzdGF0dXNfY29kZRgBIAEoDjIh" +
                "LnZwc19mcm9udGVuZC5wcm90b2dlbi5TdGF0dXNDb2RlUgpzdGF0dXNDb2Rl" +
                "IoIBChdVcGRhdGVEYXRhTGF5ZXJzUmVxdWVzdBItChJyZXF1ZXN0X2lkZW50" +
                "aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEjgKC2RhdGFfbGF5ZXJz" +
                "GAIgAygLMhcucHJvdG9nZW4uRmFzdERhdGFMYXllclIKZGF0YUxheWVycyKq" +
                "AQoYVXBkYXRlRGF0YUxheWVyc1Jlc3BvbnNlEi0KEnJlcXVlc3RfaWRlbnRp" +
                "ZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXISQgoLc3RhdHVzX2NvZGUY" +
                "AiABKA4yIS52cHNfZnJvbnRlbmQucHJvdG9nZW4uU3RhdHVzQ29kZVIKc3Rh" +
                "dHVzQ29kZRIbCgllcnJvcl9tc2cYAyABKAlSCGVycm9yTXNnIrcBChhHZXRO" +
                "b2RlRGF0YUxheWVyc1JlcXVlc3QSLQoScmVxdWVzdF9pZGVudGlmaWVyGAEg" +
                "ASgJUhFyZXF1ZXN0SWRlbnRpZmllchIpChBub2RlX2lkZW50aWZpZXJzGAIg" +
                "AygJUg9ub2RlSWRlbnRpZmllcnMSQQoQZGF0YV9sYXllcl9uYW1lcxgDIAMo" +
                "DjIXLnByb3RvZ2VuLkRhdGFMYXllck5hbWVSDmRhdGFMYXllck5hbWVzIsgB" +
                "ChlHZXROb2RlRGF0YUxheWVyc1Jlc3BvbnNlEi0KEnJlcXVlc3RfaWRlbnRp" +
                "ZmllchgBIAEoCVIRcmVxdWVzdElkZW50aWZpZXISOAoLZGF0YV9sYXllcnMY" +
                "AiADKAsyFy5wcm90b2dlbi5Ob2RlRGF0YUxheWVyUgpkYXRhTGF5ZXJzEkIK" +
                "C3N0YXR1c19jb2RlGAMgASgOMiEudnBzX2Zyb250ZW5kLnByb3RvZ2VuLlN0" +
                "YXR1c0NvZGVSCnN0YXR1c0NvZGUiagoQR2VvbG9jYXRlUmVxdWVzdBItChJy" +
                "ZXF1ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEicK" +
                "BmZyYW1lcxgCIAMoCzIPLnByb3RvZ2VuLkZyYW1lUgZmcmFtZXMixwEKEUdl" +
                "b2xvY2F0ZVJlc3BvbnNlEi0KEnJlcXVlc3RfaWRlbnRpZmllchgBIAEoCVIR" +
                "cmVxdWVzdElkZW50aWZpZXISQgoLc3RhdHVzX2NvZGUYAiABKA4yIS52cHNf" +
                "ZnJvbnRlbmQucHJvdG9nZW4uU3RhdHVzQ29kZVIKc3RhdHVzQ29kZRI/Cgll" +
                "c3RpbWF0ZXMYAyADKAsyIS5wcm90b2dlbi5PU01Mb2NhbGl6YXRpb25Fc3Rp" +
                "bWF0ZVIJZXN0aW1hdGVzImwKEkdlb2xvY2F0ZVYyUmVxdWVzdBItChJyZXF1" +
                "ZXN0X2lkZW50aWZpZXIYASABKAlSEXJlcXVlc3RJZGVudGlmaWVyEicKBmZy" +
                "YW1lcxgCIAMoCzIPLnByb3RvZ2VuLkZyYW1lUgZmcmFtZXMiuQEKE0dlb2xv" +
                "Y2F0ZVYyUmVzcG9uc2USLQoScmVxdWVzdF9pZGVudGlmaWVyGAEgASgJUhFy" +
                "ZXF1ZXN0SWRlbnRpZmllchIvCgZyZXN1bHQYAiABKAsyFy5nb29nbGUucHJv" +
                "dG9idWYuU3RydWN0UgZyZXN1bHQSQgoLc3RhdHVzX2NvZGUYAyABKA4yIS52" +
                "cHNfZnJvbnRlbmQucHJvdG9nZW4uU3RhdHVzQ29kZVIKc3RhdHVzQ29kZSqL" +
                "AgoKU3RhdHVzQ29kZRIbChdTVEFUVVNfQ09ERV9VTlNQRUNJRklFRBAAEhcK" +
                "E1NUQVRVU19DT0RFX1NVQ0NFU1MQARIUChBTVEFUVVNfQ09ERV9GQUlMEAIS" +
                "FwoTU1RBVFVTX0NPREVfTElNSVRFRBADEhkKFVNUQVRVU19DT0RFX05PVF9G" +
                "T1VORBAEEiEKHVNUQVRVU19DT0RFX1BFUk1JU1NJT05fREVOSUVEEAUSIAoc" +
                "U1RBVFVTX0NPREVfSU5WQUxJRF9BUkdVTUVOVBAGEhgKFFNUQVRVU19DT0RF" +
                "X0lOVEVSTkFMEAcSHgoaU1RBVFVTX0NPREVfQUxSRUFEWV9FWElTVFMQCDLu" +
                "FQoJTG9jYWxpemVyEmUKCExvY2FsaXplEioudnBzX2Zyb250ZW5kLnByb3Rv" +
                "Z2VuLkxvY2FsaXphdGlvblJlcXVlc3QaKy52cHNfZnJvbnRlbmQucHJvdG9n" +
                "ZW4uTG9jYWxpemF0aW9uUmVzcG9uc2UiABJgCglHZW9sb2NhdGUSJy52cHNf" +
                "ZnJvbnRlbmQucHJvdG9nZW4uR2VvbG9jYXRlUmVxdWVzdBooLnZwc19mcm9u" +
                "dGVuZC5wcm90b2dlbi5HZW9sb2NhdGVSZXNwb25zZSIAEloKB0dldE1lc2gS" +
                "JS52cHNfZnJvbnRlbmQucHJvdG9nZW4uR2V0TWVzaFJlcXVlc3QaJi52cHNf" +
                "ZnJvbnRlbmQucHJvdG9nZW4uR2V0TWVzaFJlc3BvbnNlIgASewoSQ3JlYXRl" +
                "TWFuYWdlZFBvc2VzEjAudnBzX2Zyb250ZW5kLnByb3RvZ2VuLkNyZWF0ZU1h" +
                "bmFnZWRQb3Nlc1JlcXVlc3QaMS52cHNfZnJvbnRlbmQucHJvdG9nZW4uQ3Jl" +
                "YXRlTWFuYWdlZFBvc2VzUmVzcG9uc2UiABKRAQodQ3JlYXRlTWFuYWdlZFBv" +
                "c2VzV2l0aE9mZnNldHMSOy52cHNfZnJvbnRlbmQucHJvdG9nZW4uQ3JlYXRl" +
                "TWFuYWdlZFBvc2VzV2l0aE9mZnNldHNSZXF1ZXN0GjEudnBzX2Zyb250ZW5k" +
                "LnByb3RvZ2VuLkNyZWF0ZU1hbmFnZWRQb3Nlc1Jlc3BvbnNlIgASfgoTUmVz" +
                "b2x2ZU1hbmFnZWRQb3NlcxIxLnZwc19mcm9udGVuZC5wcm90b2dlbi5SZXNv" +
                "bHZlTWFuYWdlZFBvc2VzUmVxdWVzdBoyLnZwc19mcm9udGVuZC5wcm90b2dl" +
                "bi5SZXNvbHZlTWFuYWdlZFBvc2VzUmVzcG9uc2UiABJdCghHZXRHcmFwaBIm" +
                "LnZwc19mcm9udGVuZC5wcm90b2dlbi5HZXRHcmFwaFJlcXVlc3QaJy52cHNf" +
                "ZnJvbnRlbmQucHJvdG9nZW4uR2V0R3JhcGhSZXNwb25zZSIAEoEBChRHZXRN" +
                "YW5hZ2VkUG9zZUNvbmZpZxIyLnZwc19mcm9udGVuZC5wcm90b2dlbi5HZXRN" +
                "YW5hZ2VkUG9zZUNvbmZpZ1JlcXVlc3QaMy52cHNfZnJvbnRlbmQucHJvdG9n" +
                "ZW4uR2V0TWFuYWdlZFBvc2VDb25maWdSZXNwb25zZSIAEooBChdSZWdpc3Rl" +
                "ck1hbmFnZWRQb3NlTm9kZRI1LnZwc19mcm9udGVuZC5wcm90b2dlbi5SZWdp" +
                "c3Rlck1hbmFnZWRQb3NlTm9kZVJlcXVlc3QaNi52cHNfZnJvbnRlbmQucHJv" +
                "dG9nZW4uUmVnaXN0ZXJNYW5hZ2VkUG9zZU5vZGVSZXNwb25zZSIAEnUKEEdl" +
                "dFJlcGxhY2VkTm9kZXMSLi52cHNfZnJvbnRlbmQucHJvdG9nZW4uR2V0UmVw" +
                "bGFjZWROb2Rlc1JlcXVlc3QaLy52cHNfZnJvbnRlbmQucHJvdG9nZW4uR2V0" +
                "UmVwbGFjZWROb2Rlc1Jlc3BvbnNlIgASYwoKR2V0TWVzaFVybBIoLnZwc19m" +
                "cm9udGVuZC5wcm90b2dlbi5HZXRNZXNoVXJsUmVxdWVzdBopLnZwc19mcm9u" +
                "dGVuZC5wcm90b2dlbi5HZXRNZXNoVXJsUmVzcG9uc2UiABJ9ChBMb2NhbGl6" +
                "ZUV4dGVuZGVkEjIudnBzX2Zyb250ZW5kLnByb3RvZ2VuLkxvY2FsaXphdGlv" +
                "bkV4dGVuZGVkUmVxdWVzdBozLnZwc19mcm9udGVuZC5wcm90b2dlbi5Mb2Nh" +
                "bGl6YXRpb25FeHRlbmRlZFJlc3BvbnNlIgASeAoRR2V0RGVmYXVsdEFuY2hv" +
                "cnMSLy52cHNfZnJvbnRlbmQucHJvdG9nZW4uR2V0RGVmYXVsdEFuY2hvcnNS" +
                "ZXF1ZXN0GjAudnBzX2Zyb250ZW5kLnByb3RvZ2VuLkdldERlZmF1bHRBbmNo" +
                "b3JzUmVzcG9uc2UiABJsCg1VcGxvYWRNYXBEYXRhEisudnBzX2Zyb250ZW5k" +
                "LnByb3RvZ2VuLlVwbG9hZE1hcERhdGFSZXF1ZXN0GiwudnBzX2Zyb250ZW5k" +
                "LnByb3RvZ2VuLlVwbG9hZE1hcERhdGFSZXNwb25zZSIAEmAKCUdldFNwbGF0" +
                "cxInLnZwc19mcm9udGVuZC5wcm90b2dlbi5HZXRTcGxhdHNSZXF1ZXN0Gigu" +
                "dnBzX2Zyb250ZW5kLnByb3RvZ2VuLkdldFNwbGF0c1Jlc3BvbnNlIgASaQoM" +
                "R2V0U3BhY2VEYXRhEioudnBzX2Zyb250ZW5kLnByb3RvZ2VuLkdldFNwYWNl" +
                "RGF0YVJlcXVlc3QaKy52cHNfZnJvbnRlbmQucHJvdG9nZW4uR2V0U3BhY2VE" +
                "YXRhUmVzcG9uc2UiABJsCg1HZXRUaHVtYm5haWxzEisudnBzX2Zyb250ZW5k" +
                "LnByb3RvZ2VuLkdldFRodW1ibmFpbHNSZXF1ZXN0GiwudnBzX2Zyb250ZW5k" +
                "LnByb3RvZ2VuLkdldFRodW1ibmFpbHNSZXNwb25zZSIAEmkKDEdldERhdGFM" +
                "YXllchIqLnZwc19mcm9udGVuZC5wcm90b2dlbi5HZXREYXRhTGF5ZXJSZXF1" +
                "ZXN0GisudnBzX2Zyb250ZW5kLnByb3RvZ2VuLkdldERhdGFMYXllclJlc3Bv" +
                "bnNlIgAShAEKFUdldERhdGFMYXllclVwbG9hZFVybBIzLnZwc19mcm9udGVu" +
                "ZC5wcm90b2dlbi5HZXREYXRhTGF5ZXJVcGxvYWRVcmxSZXF1ZXN0GjQudnBz" +
                "X2Zyb250ZW5kLnByb3RvZ2VuLkdldERhdGFMYXllclVwbG9hZFVybFJlc3Bv" +
                "bnNlIgASdQoQR2V0U2NhblVwbG9hZFVybBIuLnZwc19mcm9udGVuZC5wcm90" +
                "b2dlbi5HZXRTY2FuVXBsb2FkVXJsUmVxdWVzdBovLnZwc19mcm9udGVuZC5w" +
                "cm90b2dlbi5HZXRTY2FuVXBsb2FkVXJsUmVzcG9uc2UiABJ1ChBVcGRhdGVE" +
                "YXRhTGF5ZXJzEi4udnBzX2Zyb250ZW5kLnByb3RvZ2VuLlVwZGF0ZURhdGFM" +
                "YXllcnNSZXF1ZXN0Gi8udnBzX2Zyb250ZW5kLnByb3RvZ2VuLlVwZGF0ZURh" +
                "dGFMYXllcnNSZXNwb25zZSIAEnsKElNjYW5VcGxvYWRDb21wbGV0ZRIwLnZw" +
                "c19mcm9udGVuZC5wcm90b2dlbi5TY2FuVXBsb2FkQ29tcGxldGVSZXF1ZXN0" +
                "GjEudnBzX2Zyb250ZW5kLnByb3RvZ2VuLlNjYW5VcGxvYWRDb21wbGV0ZVJl" +
                "c3BvbnNlIgASeAoRR2V0Tm9kZURhdGFMYXllcnMSLy52cHNfZnJvbnRlbmQu" +
                "cHJvdG9nZW4uR2V0Tm9kZURhdGFMYXllcnNSZXF1ZXN0GjAudnBzX2Zyb250" +
                "ZW5kLnByb3RvZ2VuLkdldE5vZGVEYXRhTGF5ZXJzUmVzcG9uc2UiABJmCgtH" +
                "ZW9sb2NhdGVWMhIpLnZwc19mcm9udGVuZC5wcm90b2dlbi5HZW9sb2NhdGVW" +
                "MlJlcXVlc3QaKi52cHNfZnJvbnRlbmQucHJvdG9nZW4uR2VvbG9jYXRlVjJS" +
                "ZXNwb25zZSIAQldaVWdpdGxhYi5uaWFudGljbGFicy5jb20vcmVwby9uaWFu" +
                "dGljL2FyZ2VvL2xvY2FsaXphdGlvbi1zZXJ2aWNlL3Zwcy1mcm9udGVuZC9w" +
                "cm90by9hcGliBnByb3RvMw==");
          descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
              new pbr::FileDescriptor[] { global::Protogen.TypesReflection.Descriptor, global::Google.Protobuf.WellKnownTypes.StructReflection.Descriptor, },
              new pbr::GeneratedClrTypeInfo(new[] {typeof(global::VpsFrontend.Protogen.StatusCode), }, null, new pbr::GeneratedClrTypeInfo[] {
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.SessionState), global::VpsFrontend.Protogen.SessionState.Parser, new[]{ "SessionId" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.LocalizationRequest), global::VpsFrontend.Protogen.LocalizationRequest.Parser, new[]{ "RequestIdentifier", "Frames", "CoordinateSpaces", "LocalizationAlgorithm", "SessionState", "Tags", "AccessToken", "Visibility", "ArCommonMetadata", "IncludeFastNodes", "UseTopSpaces" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.LocalizationResponse), global::VpsFrontend.Protogen.LocalizationResponse.Parser, new[]{ "RequestIdentifier", "StatusCode", "ClientTrackingToNodeTransform", "NodeIdentifier", "Confidence", "SessionState", "RecommendedNodeForTracking", "LocalizationMetadata", "IsPromoted" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.LocalizationResponse.Types.RecommendedNodeForTracking), global::VpsFrontend.Protogen.LocalizationResponse.Types.RecommendedNodeForTracking.Parser, new[]{ "NodeIdentifier", "ClientTrackingToNodeTransform" }, null, null, null, null)}),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.LocalizationExtendedRequest), global::VpsFrontend.Protogen.LocalizationExtendedRequest.Parser, new[]{ "LocalizationRequest", "Options" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.LocalizationExtendedRequest.Types.Options), global::VpsFrontend.Protogen.LocalizationExtendedRequest.Types.Options.Parser, new[]{ "FullResults" }, null, null, null, null)}),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.LocalizationExtendedResponse), global::VpsFrontend.Protogen.LocalizationExtendedResponse.Parser, new[]{ "VpsResponses", "BestResponseIndex" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.LocalizationExtendedResponse.Types.ResponseWithAlgorithm), global::VpsFrontend.Protogen.LocalizationExtendedResponse.Types.ResponseWithAlgorithm.Parser, new[]{ "LocalizationResponse", "LocalizationAlgorithm", "CandidateNodeId", "Error" }, null, null, null, null)}),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetMeshRequest), global::VpsFrontend.Protogen.GetMeshRequest.Parser, new[]{ "NodeId", "MeshType", "AccessToken", "ArCommonMetadata", "MeshExportFormat", "RequestIdentifier" }, null, new[]{ typeof(global::VpsFrontend.Protogen.GetMeshRequest.Types.MeshType) }, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetMeshResponse), global::VpsFrontend.Protogen.GetMeshResponse.Parser, new[]{ "MeshData", "TextureData", "ConvertedMeshData", "GltfBinaryData", "MeshAnchor", "RequestIdentifier", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.CreateManagedPosesRequest), global::VpsFrontend.Protogen.CreateManagedPosesRequest.Parser, new[]{ "RequestIdentifier", "AccessToken", "Localizations", "CreationInputs", "ArCommonMetadata" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.CreateManagedPosesResponse), global::VpsFrontend.Protogen.CreateManagedPosesResponse.Parser, new[]{ "RequestIdentifier", "Creations", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.ResolveManagedPosesRequest), global::VpsFrontend.Protogen.ResolveManagedPosesRequest.Parser, new[]{ "RequestIdentifier", "AccessToken", "Localizations", "ManagedPoses", "ArCommonMetadata" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.CreateManagedPosesWithOffsetsRequest), global::VpsFrontend.Protogen.CreateManagedPosesWithOffsetsRequest.Parser, new[]{ "RequestIdentifier", "ReferenceManagedPose", "CreationInputs", "ArCommonMetadata" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.ResolveManagedPosesResponse), global::VpsFrontend.Protogen.ResolveManagedPosesResponse.Parser, new[]{ "RequestIdentifier", "Resolutions", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetGraphRequest), global::VpsFrontend.Protogen.GetGraphRequest.Parser, new[]{ "RequestIdentifier", "Gps", "Radius", "MaxNodes", "AccessToken", "ArCommonMetadata", "TargetGraphNode", "IncludeFastNodes", "ExcludeEdges", "DefaultSpacesOnly", "DataLayers", "IncludeNodeCenters", "RequestedNodeDataLayers" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetGraphResponse), global::VpsFrontend.Protogen.GetGraphResponse.Parser, new[]{ "RequestIdentifier", "Nodes", "Edges", "StatusCode", "TargetNodeId", "NodeCenters" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetManagedPoseConfigRequest), global::VpsFrontend.Protogen.GetManagedPoseConfigRequest.Parser, new[]{ "RequestIdentifier", "AccessToken", "ArCommonMetadata" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetManagedPoseConfigResponse), global::VpsFrontend.Protogen.GetManagedPoseConfigResponse.Parser, new[]{ "RequestIdentifier", "StatusCode", "Config" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.ManagedPoseServerConfig), global::VpsFrontend.Protogen.ManagedPoseServerConfig.Parser, new[]{ "UseCloudProcessing" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.RegisterManagedPoseNodeRequest), global::VpsFrontend.Protogen.RegisterManagedPoseNodeRequest.Parser, new[]{ "RequestIdentifier", "AccessToken", "NodeIdentifiers", "ArCommonMetadata" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.RegisterManagedPoseNodeResponse), global::VpsFrontend.Protogen.RegisterManagedPoseNodeResponse.Parser, new[]{ "RequestIdentifier", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetReplacedNodesRequest), global::VpsFrontend.Protogen.GetReplacedNodesRequest.Parser, new[]{ "RequestIdentifier", "AccessToken", "NodeIdentifiers", "ArCommonMetadata" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetReplacedNodesResponse), global::VpsFrontend.Protogen.GetReplacedNodesResponse.Parser, new[]{ "RequestIdentifier", "TransformToActiveNode", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetMeshUrlRequest), global::VpsFrontend.Protogen.GetMeshUrlRequest.Parser, new[]{ "NodeIdentifiers", "MeshAlgorithm", "ArCommonMetadata", "RequestIdentifier" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetMeshUrlResponse), global::VpsFrontend.Protogen.GetMeshUrlResponse.Parser, new[]{ "NodeMeshData", "RequestIdentifier", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetDefaultAnchorsRequest), global::VpsFrontend.Protogen.GetDefaultAnchorsRequest.Parser, new[]{ "RequestIdentifier", "PoiIds" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetDefaultAnchorsResponse), global::VpsFrontend.Protogen.GetDefaultAnchorsResponse.Parser, new[]{ "RequestIdentifier", "PoiAnchors", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.UploadMapDataRequest), global::VpsFrontend.Protogen.UploadMapDataRequest.Parser, new[]{ "RequestIdentifier", "PoiId", "ScanMetadata", "SequenceSplits", "Edges", "IncrementalUpload", "SkipSpaces" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.UploadMapDataResponse), global::VpsFrontend.Protogen.UploadMapDataResponse.Parser, new[]{ "RequestIdentifier", "StatusCode", "ErrorMsg" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetSplatsRequest), global::VpsFrontend.Protogen.GetSplatsRequest.Parser, new[]{ "RequestIdentifier", "NodeIds", "SplatAlgorithm" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetSplatsResponse), global::VpsFrontend.Protogen.GetSplatsResponse.Parser, new[]{ "RequestIdentifier", "NodeSplats", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetSpaceDataRequest), global::VpsFrontend.Protogen.GetSpaceDataRequest.Parser, new[]{ "RequestIdentifier", "SpaceIdentifiers" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetSpaceDataResponse), global::VpsFrontend.Protogen.GetSpaceDataResponse.Parser, new[]{ "RequestIdentifier", "StatusCode", "SpaceDataList" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetThumbnailsRequest), global::VpsFrontend.Protogen.GetThumbnailsRequest.Parser, new[]{ "RequestIdentifier", "NodeIds", "ThumbnailType" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetThumbnailsResponse), global::VpsFrontend.Protogen.GetThumbnailsResponse.Parser, new[]{ "RequestIdentifier", "NodeThumbnails", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetDataLayerRequest), global::VpsFrontend.Protogen.GetDataLayerRequest.Parser, new[]{ "RequestIdentifier", "NodeIdentifier", "SpaceIdentifier", "DataLayerName" }, new[]{ "EntityIdentifier" }, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetDataLayerResponse), global::VpsFrontend.Protogen.GetDataLayerResponse.Parser, new[]{ "RequestIdentifier", "NodeIdentifier", "SpaceIdentifier", "DataLayerName", "DataLayerVersion", "Algorithm", "AlgorithmVersion", "DataLayerItems", "StatusCode" }, new[]{ "EntityIdentifier" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetDataLayerResponse.Types.Data), global::VpsFrontend.Protogen.GetDataLayerResponse.Types.Data.Parser, new[]{ "Key", "DataBlob", "DataUrl" }, null, null, null, null)}),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetDataLayerUploadUrlRequest), global::VpsFrontend.Protogen.GetDataLayerUploadUrlRequest.Parser, new[]{ "RequestIdentifier", "NodeId", "UploadTypes" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetDataLayerUploadUrlResponse), global::VpsFrontend.Protogen.GetDataLayerUploadUrlResponse.Parser, new[]{ "RequestIdentifier", "StatusCode", "NodeDataLayerItems" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetScanUploadUrlRequest), global::VpsFrontend.Protogen.GetScanUploadUrlRequest.Parser, new[]{ "RequestIdentifier", "Context", "UrlType", "SubmissionId" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetScanUploadUrlResponse), global::VpsFrontend.Protogen.GetScanUploadUrlResponse.Parser, new[]{ "RequestIdentifier", "SubmissionId", "StatusCode", "SignedUrl" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.ScanUploadCompleteRequest), global::VpsFrontend.Protogen.ScanUploadCompleteRequest.Parser, new[]{ "SubmissionId", "Success" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.ScanUploadCompleteResponse), global::VpsFrontend.Protogen.ScanUploadCompleteResponse.Parser, new[]{ "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.UpdateDataLayersRequest), global::VpsFrontend.Protogen.UpdateDataLayersRequest.Parser, new[]{ "RequestIdentifier", "DataLayers" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.UpdateDataLayersResponse), global::VpsFrontend.Protogen.UpdateDataLayersResponse.Parser, new[]{ "RequestIdentifier", "StatusCode", "ErrorMsg" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetNodeDataLayersRequest), global::VpsFrontend.Protogen.GetNodeDataLayersRequest.Parser, new[]{ "RequestIdentifier", "NodeIdentifiers", "DataLayerNames" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GetNodeDataLayersResponse), global::VpsFrontend.Protogen.GetNodeDataLayersResponse.Parser, new[]{ "RequestIdentifier", "DataLayers", "StatusCode" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GeolocateRequest), global::VpsFrontend.Protogen.GeolocateRequest.Parser, new[]{ "RequestIdentifier", "Frames" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GeolocateResponse), global::VpsFrontend.Protogen.GeolocateResponse.Parser, new[]{ "RequestIdentifier", "StatusCode", "Estimates" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GeolocateV2Request), global::VpsFrontend.Protogen.GeolocateV2Request.Parser, new[]{ "RequestIdentifier", "Frames" }, null, null, null, null),
                new pbr::GeneratedClrTypeInfo(typeof(global::VpsFrontend.Protogen.GeolocateV2Response), global::VpsFrontend.Protogen.GeolocateV2Response.Parser, new[]{ "RequestIdentifier", "Result", "StatusCode" }, null, null, null, null)
              }));
        }
        #endregion

    }
}
