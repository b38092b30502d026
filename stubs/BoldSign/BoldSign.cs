// Stand-in for the BoldSign e-signature SDK (BoldSign.Api, BoldSign.Model): the account's documents kept in
// persistentDataPath/boldsign.json (status and signers by document id, read on each call), each document's
// file at persistentDataPath/boldsign/<id>.pdf. Signing links point at this machine; a revoke is written back. Tasks complete at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using BoldSign.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using UnityEngine;

namespace BoldSign.Model
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DocumentStatus { InProgress, Completed, Declined, Expired, Revoked, Draft, Scheduled }

    public class DocumentProperties
    {
        public DocumentStatus Status { get; set; }
    }

    public class EmbeddedSigningLink
    {
        public string SignLink { get; set; }
    }

    /// <summary>A message that the embedded signing page posts to the app: {"action": "onDocumentSigned"}.</summary>
    [Serializable]
    public class WebActionMessage
    {
        public string action;
    }
}

namespace BoldSign.Api
{
    public class ApiException : Exception
    {
        public ApiException(string message) : base(message) { }
    }

    public class DocumentClient
    {
        public static string SignBaseUrl = "http://127.0.0.1/boldsign/document/sign";

        private class Document
        {
            public DocumentStatus Status;
            /// <summary>Signer email to Pending, Completed or Declined.</summary>
            public Dictionary<string, string> Signers = new Dictionary<string, string>();
            public string RevokeMessage;
        }

        public Task<DocumentProperties> GetPropertiesAsync(string documentId) => Run(() => new DocumentProperties { Status = Find(documentId).Status });

        /// <summary>A link for that signer, who must still be pending.</summary>
        public Task<EmbeddedSigningLink> GetEmbeddedSignLinkAsync(string documentId, string signerEmail) => Run(() =>
        {
            if (!Find(documentId).Signers.TryGetValue(signerEmail ?? "", out var status) || status != "Pending") throw new ApiException($"{signerEmail} is not a pending signer of document {documentId}");
            return new EmbeddedSigningLink { SignLink = $"{SignBaseUrl}?documentId={Uri.EscapeDataString(documentId)}&signerEmail={Uri.EscapeDataString(signerEmail)}" };
        });

        public Task<byte[]> DownloadDocumentAsync(string documentId, string onBehalfOf = null) => Run(() =>
        {
            Find(documentId);
            string file = Path.Combine(Application.persistentDataPath, "boldsign", documentId + ".pdf");
            return File.Exists(file) ? File.ReadAllBytes(file) : throw new ApiException($"Document {documentId} has no file");
        });

        /// <summary>Marks the document Revoked; the message is kept with it.</summary>
        public Task RevokeDocumentAsync(string documentId, string message, string onBehalfOf = null) => Run(() =>
        {
            var documents = Load();
            Document document = Find(documentId, documents);
            document.Status = DocumentStatus.Revoked;
            document.RevokeMessage = message;
            File.WriteAllText(DocumentsFile, JsonConvert.SerializeObject(documents));
            return true;
        });

        private static string DocumentsFile => Path.Combine(Application.persistentDataPath, "boldsign.json");

        private static Dictionary<string, Document> Load() => File.Exists(DocumentsFile) ? JsonConvert.DeserializeObject<Dictionary<string, Document>>(File.ReadAllText(DocumentsFile)) : new Dictionary<string, Document>();

        private static Document Find(string documentId, Dictionary<string, Document> documents = null)
        {
            return (documents ?? Load()).TryGetValue(documentId ?? "", out var document) ? document : throw new ApiException($"Document {documentId} not found");
        }

        private static Task<T> Run<T>(Func<T> request)
        {
            try
            {
                return Task.FromResult(request());
            }
            catch (Exception e)
            {
                return Task.FromException<T>(e);
            }
        }
    }
}
