/*
 * Keeps file caches under Application.persistentDataPath/Cache, with a ProductVisualization
 * subfolder, and deletes the whole cache when the application quits. Awake sets the static paths,
 * so any static use of them or of DeleteCacheFolder depends on an instance having woken first.
 * GetSafeCachePath builds a per-item file path inside a given cache folder.
 */
using System.IO;
using UnityEngine;

namespace App
{
    public class CacheManager : AppComponent
    {
        public static string CacheFolderPath;
        public static string CacheFolderPath_ProjectVisualization;

        public enum CacheType
        {
            All,
            ProjectVisualization
        }
        
        void Awake()
        {
            base.Awake();
            
            CacheFolderPath = Path.Combine(Application.persistentDataPath,"Cache");
            CacheFolderPath_ProjectVisualization = Path.Combine(CacheFolderPath,"ProductVisualization");
        }

        public void OnApplicationQuit() => DeleteCacheFolder(CacheType.All);

        public static void DeleteCacheFolder(CacheType cacheType)
        {
            switch (cacheType)
            {
                case CacheType.All :
                    // Delete whole folder
                    DeleteDirectory(CacheFolderPath);
                    break;
                case CacheType.ProjectVisualization :
                    // Delete only visualization folder
                    DeleteDirectory(CacheFolderPath_ProjectVisualization);
                    break;
            }
        }

        /// <summary>
        /// The display name adds only its extension. Example: companyId "c1", category "img", id
        /// "42", "photo.png" gives cacheFolderPath/c1/img/42/42.png. RemoveWhitespaces is applied
        /// to the relative part only, not to cacheFolderPath.
        /// </summary>
        public static string GetSafeCachePath(string companyId, string category, string id, string displayFileName, string cacheFolderPath)
        {
            var extension = Path.GetExtension(displayFileName);
            return Path.Combine(cacheFolderPath, Path.Combine(companyId, category, id, id + extension).RemoveWhitespaces());
        }

        private static void DeleteDirectory(string path)
        {
            // A missing folder does nothing. The true argument deletes all of the folder's
            // contents recursively.
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
    }
}
