/*
 * Firestore-mapped record of a stored file that links its owner, collaborator, company and
 * optional project to the GenericFile, with BoldSign signing state kept alongside.
 */
using Firebase.Firestore;
using System;
using System.Collections.Generic;

namespace App
{
    [FirestoreData]
    public class SharedFile : FirestoreCollection
    {
        /// <summary>
        /// String values meant for the Signers dictionary, which starts empty.
        /// </summary>
        public const string SignerPending = "Pending";
        public const string SignerCompleted = "Completed";
        public const string SignerDeclined = "Declined";

        [FirestoreProperty]
        public Dictionary<string, string> Signers { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// None is the first member, so a new SharedFile's Status is None until it is set.
        /// </summary>
        public enum BoldSignStatus
        {
            None,
            InProgress,
            Completed,
            Declined,
            Expired,
            Revoked,
            Draft,
            Scheduled
        }

        public SharedFile() { }

        public SharedFile(string id) : base(id) { Id = id; }
        public SharedFile(
            GenericFile file,
            string ownerId,
            string collaboratorId,
            string companyId,
            string projectId = null)
        {
            // Same id scheme as Project, a GUID with its dashes removed. projectId defaults to
            // null for files not tied to a project; Status, the BoldSign fields and Signers keep
            // their defaults.
            Id = Guid.NewGuid().ToString().Replace("-", "");
            OwnerId = ownerId;
            CollaboratorId = collaboratorId;
            GenericFile = file;
            CompanyId = companyId;
            ProjectId = projectId;
        }

        [FirestoreProperty]
        public string CompanyId { get; set; }

        [FirestoreProperty]
        public string OwnerId { get; set; }

        [FirestoreProperty]
        public string CollaboratorId { get; set; }

        [FirestoreProperty]
        public string ProjectId { get; set; }

        [FirestoreProperty]
        public GenericFile GenericFile { get; set; }

        [FirestoreProperty(ConverterType = typeof(FirestoreEnumNameConverter<BoldSignStatus>))]
        public BoldSignStatus Status { get; set; }

        [FirestoreProperty]
        public string BoldSignDocumentId { get; set; }

        [FirestoreProperty]
        public string SignedSharedFileId { get; set; }

        [FirestoreProperty]
        public string SignatureRequesterEmail { get; set; }
    }
}
