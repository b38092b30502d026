// Stand-in for AR Foundation (UnityEngine.XR.ARFoundation) on a stand-in device (ARDevice): the session's
// state, the device's pose on the main camera, and the meshing of the room, a floor at y = 0.
using System;
using System.Collections.Generic;

namespace UnityEngine.XR.ARFoundation
{
    public enum ARSessionState { None, Ready, SessionInitializing, SessionTracking }

    public struct ARSessionStateChangedEventArgs
    {
        public ARSessionStateChangedEventArgs(ARSessionState state) => this.state = state;
        public ARSessionState state { get; }
    }

    /// <summary>Stand-in only: the phone, held at a height over the floor (y = 0) and looking down at it.</summary>
    public static class ARDevice
    {
        public static readonly Vector3 position = new Vector3(0, 1.4f, 0);
        public static readonly Vector3 eulerAngles = new Vector3(25, 0, 0);
        /// <summary>Side of the square floor, centred at the origin.</summary>
        public const float floorSize = 20f;
    }

    /// <summary>Initialising when enabled, tracking from its first update; while tracking the main camera takes the device's pose.</summary>
    public class ARSession : MonoBehaviour
    {
        public static ARSessionState state { get; private set; }
        public static event Action<ARSessionStateChangedEventArgs> stateChanged;

        private static void SetState(ARSessionState value)
        {
            if (state == value) return;
            state = value;
            stateChanged?.Invoke(new ARSessionStateChangedEventArgs(value));
        }

        private void OnEnable() => SetState(ARSessionState.SessionInitializing);
        private void OnDisable() => SetState(ARSessionState.Ready);

        private void Update()
        {
            SetState(ARSessionState.SessionTracking);
            if (Camera.main is Camera cam) (cam.transform.position, cam.transform.rotation) = (ARDevice.position, Quaternion.Euler(ARDevice.eulerAngles));
        }
    }

    /// <summary>Once the session tracks, meshes the floor: an object "Mesh Floor" under the manager with a renderer and a collider.</summary>
    public class ARMeshManager : MonoBehaviour
    {
        private readonly List<MeshFilter> _meshes = new List<MeshFilter>();
        public IList<MeshFilter> meshes => _meshes;

        private void Update()
        {
            if (_meshes.Count > 0 || ARSession.state != ARSessionState.SessionTracking) return;
            float s = ARDevice.floorSize / 2;
            var mesh = new Mesh { name = "Floor", vertices = new[] { new Vector3(-s, 0, -s), new Vector3(-s, 0, s), new Vector3(s, 0, s), new Vector3(s, 0, -s) }, triangles = new[] { 0, 1, 2, 0, 2, 3 } };
            var go = new GameObject("Mesh Floor", typeof(MeshFilter), typeof(MeshRenderer), typeof(MeshCollider));
            go.transform.SetParent(transform);
            go.GetComponent<MeshFilter>().sharedMesh = go.GetComponent<MeshCollider>().sharedMesh = mesh;
            _meshes.Add(go.GetComponent<MeshFilter>());
        }
    }
}
