// Stand-in for the Unity engine (UnityEngine): cameras (a pinhole projection from the camera's transform)
// and physics raycasts against the colliders in the scene.
using System.Linq;

namespace UnityEngine
{
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main => FindObjectsOfType<Camera>().FirstOrDefault(c => c.isActiveAndEnabled && c.gameObject.tag == "MainCamera");

        /// <summary>Vertical field of view in degrees.</summary>
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.1f;
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;

        /// <summary>The point at the given distance (z) in front of the camera seen at a screen point (x, y).</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float tan = (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), h = pixelHeight / 2f;
            var local = new Vector3((p.x - pixelWidth / 2f) / h * tan, (p.y - h) / h * tan, 1f);
            return transform.position + transform.rotation * local * p.z;
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            var near = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
            return new Ray(near, near - transform.position);
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform => collider ? collider.transform : null;
    }

    public abstract class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public abstract bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance);
    }

    /// <summary>Hits the triangles of its mesh, placed by the object's transform.</summary>
    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;

        public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            if (!sharedMesh) return false;
            var v = sharedMesh.vertices.Select(transform.TransformPoint).ToArray();
            var t = sharedMesh.triangles;
            for (int i = 0; i + 2 < t.Length; i += 3)
            {
                Vector3 a = v[t[i]], e1 = v[t[i + 1]] - a, e2 = v[t[i + 2]] - a, p = Vector3.Cross(ray.direction, e2);
                float det = Vector3.Dot(e1, p);
                if (Mathf.Abs(det) < 1e-8f) continue;
                Vector3 s = ray.origin - a, q = Vector3.Cross(s, e1);
                float u = Vector3.Dot(s, p) / det, w = Vector3.Dot(ray.direction, q) / det, d = Vector3.Dot(e2, q) / det;
                if (u < 0 || w < 0 || u + w > 1 || d < 0 || d > maxDistance || (hitInfo.collider && d >= hitInfo.distance)) continue;
                hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = this };
            }
            return hitInfo.collider;
        }
    }

    public static class Physics
    {
        /// <summary>The nearest hit of the enabled colliders on active objects.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity)
        {
            hitInfo = default;
            foreach (var c in Object.FindObjectsOfType<Collider>().Where(c => c.enabled && c.gameObject.activeInHierarchy))
                if (c.Raycast(ray, out var hit, maxDistance) && (!hitInfo.collider || hit.distance < hitInfo.distance)) hitInfo = hit;
            return hitInfo.collider;
        }
    }
}
