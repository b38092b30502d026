// Stand-in for Cloud Storage for Firebase (Firebase.Storage): objects kept as files under
// persistentDataPath/firebase/storage/<path>. Tasks complete at once.
using System;
using System.IO;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase.Storage
{
    public class StorageException : Exception
    {
        public StorageException(string message) : base(message) { }
    }

    public class FirebaseStorage
    {
        public static FirebaseStorage DefaultInstance { get; } = new FirebaseStorage();

        public StorageReference GetReference(string path) => new StorageReference(path);
    }

    public class StorageReference
    {
        public string Path { get; }

        internal StorageReference(string path) => Path = path.TrimStart('/');

        private string File => System.IO.Path.Combine(Application.persistentDataPath, "firebase", "storage", Path);

        /// <summary>
        /// Completes as a plain Task, where the Firebase SDK's PutBytesAsync gives
        /// Task&lt;StorageMetadata&gt;.
        /// </summary>
        public Task PutBytesAsync(byte[] bytes) => Run(() =>
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(File));
            System.IO.File.WriteAllBytes(File, bytes);
        });

        public Task GetFileAsync(string destinationFilePath) => Run(() =>
        {
            if (!System.IO.File.Exists(File)) throw new StorageException($"Object does not exist at location: {Path}");
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(destinationFilePath));
            System.IO.File.Copy(File, destinationFilePath, true);
        });

        private static Task Run(Action action)
        {
            try
            {
                action();
                return Task.CompletedTask;
            }
            catch (Exception e)
            {
                return Task.FromException(e);
            }
        }
    }
}
