using System.Collections;
using UnityEngine;
using UnityEngine.XR.ARFoundation;

namespace App
{
    /// <summary>
    /// The AR session, its camera and the meshes of the scanned room, which the AR screens raycast
    /// against. AR runs only while a screen enables it; the meshes are hidden unless shown.
    /// </summary>
    public class ARManager : MonoBehaviour
    {
        public ARSession ArSession;
        public ARMeshManager MeshManager;
        public Camera Camera;

        private Coroutine _hideMeshCor;

        public bool HasAnyMeshes => MeshManager.meshes.Count > 0;

        public bool IsMeshVisible { get; private set; }

        private void Awake()
        {
            DisableAR();
        }

        private void Update()
        {
            foreach (MeshFilter mesh in MeshManager.meshes)
            {
                mesh.GetComponent<MeshRenderer>().enabled = IsMeshVisible;
            }
        }

        public void EnableAR()
        {
            ArSession.enabled = true;
            MeshManager.enabled = true;
        }

        public void DisableAR()
        {
            ArSession.enabled = false;
            MeshManager.enabled = false;
        }

        /// <summary>
        /// Shows or hides the meshes; shown, they hide again after duration seconds.
        /// </summary>
        public void ShowMesh(bool show, float duration)
        {
            if (_hideMeshCor != null) StopCoroutine(_hideMeshCor);
            IsMeshVisible = show;
            if (show) _hideMeshCor = StartCoroutine(HideMeshAfter(duration));
        }

        private IEnumerator HideMeshAfter(float duration)
        {
            yield return new WaitForSeconds(duration);
            IsMeshVisible = false;
        }
    }
}
