using System;
using System.Collections.Generic;
using Piglet;
using UnityEngine;

namespace App
{
    /// <summary>
    /// Imports glTF models at runtime with Piglet, a step of each import per frame.
    /// </summary>
    public class PigletManager : MonoBehaviour
    {
        private readonly List<GltfImportTask> _tasks = new List<GltfImportTask>();

        /// <summary>
        /// Imports a glTF/GLB file downloaded from Storage; onSuccess gets the model's root object.
        /// </summary>
        public void DownloadGltf(string localFilePath, Action<GameObject> onSuccess, Action<Exception> onError)
        {
            GltfImportTask task = RuntimeGltfImporter.GetImportTask(localFilePath);
            task.OnCompleted = onSuccess;
            task.OnException = onError;
            _tasks.Add(task);
        }

        private void Update()
        {
            _tasks.RemoveAll(task => !task.MoveNext());
        }
    }
}
