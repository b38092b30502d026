using System;
using System.IO;
using Firebase.Firestore;

namespace App
{
    /// <summary>
    /// A file kept in Firebase Storage at {CompanyId}/{Category}/{Id}/{FileName} and cached locally.
    /// FileName is the stored name, FileDisplayName the name the user gave; both carry the extension.
    /// </summary>
    [FirestoreData]
    public class GenericFile
    {
        [FirestoreProperty]
        public string Id { get; set; }

        [FirestoreProperty]
        public string CompanyId { get; set; }

        [FirestoreProperty]
        public string FileName { get; set; }

        [FirestoreProperty]
        public string FileDisplayName { get; set; }

        /// <summary>
        /// The file's content once uploaded or downloaded; not stored in Firestore.
        /// </summary>
        public byte[] File { get; set; }

        protected virtual string Category => "SharedFiles";

        /// <summary>
        /// The cache folder the file is downloaded under.
        /// </summary>
        protected virtual string CacheFolderPath => CacheManager.CacheFolderPath;

        public GenericFile() { }

        public GenericFile(string companyId, string fileName, byte[] file)
        {
            Id = Guid.NewGuid().ToString().Replace("-", "");
            CompanyId = companyId;
            FileName = Id + Path.GetExtension(fileName);
            FileDisplayName = fileName;
            File = file;
        }

        public string GetFirebaseStoragePath() => $"{CompanyId}/{Category}/{Id}/{FileName}";

        public string GetLocalStoragePath() => CacheManager.GetSafeCachePath(CompanyId, Category, Id, FileDisplayName, CacheFolderPath);
    }

    /// <summary>
    /// A PNG photo taken for a project.
    /// </summary>
    [FirestoreData]
    public class ProjectPhoto : GenericFile
    {
        [FirestoreProperty]
        public string ProjectId { get; set; }

        [FirestoreProperty]
        public string UserId { get; set; }

        protected override string Category => "ProjectPhotos";

        public ProjectPhoto() { }

        public ProjectPhoto(string projectId, string userId, string companyId, string fileNameWithoutExtension) : base(companyId, fileNameWithoutExtension + ".png", null)
        {
            ProjectId = projectId;
            UserId = userId;
        }
    }

    /// <summary>
    /// A product's glTF model; FileName stays null until the model is exported.
    /// </summary>
    [FirestoreData]
    public class ProductModel : GenericFile
    {
        [FirestoreProperty]
        public string ModelName { get; set; }

        [FirestoreProperty]
        public ProductIcon Icon { get; set; }

        protected override string Category => "ProductModels";

        /// <summary>
        /// Under the visualisation's folder, which leaving the visualisation deletes.
        /// </summary>
        protected override string CacheFolderPath => CacheManager.CacheFolderPath_ProjectVisualization;

        public ProductModel DeepCopy()
        {
            var copy = (ProductModel)MemberwiseClone();
            copy.Icon = Icon?.DeepCopy();
            return copy;
        }
    }

    [FirestoreData]
    public class ProductIcon : GenericFile
    {
        protected override string Category => "ProductIcons";

        public ProductIcon DeepCopy() => (ProductIcon)MemberwiseClone();
    }

    [FirestoreData]
    public class LogoIcon : GenericFile
    {
        protected override string Category => "Logos";
    }

    [FirestoreData]
    public class AvatarIcon : GenericFile
    {
        protected override string Category => "Avatars";
    }
}
