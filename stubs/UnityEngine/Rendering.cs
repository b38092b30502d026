// Stand-in for the Unity engine (UnityEngine): meshes, renderers (they hold what they would draw), render
// textures and screen captures (nothing is drawn: a capture is a blank picture of the screen's size).
using System;

namespace UnityEngine
{
    public class Mesh : Object
    {
        public Vector3[] vertices = Array.Empty<Vector3>();
        public int[] triangles = Array.Empty<int>();
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material[] materials { get; set; } = Array.Empty<Material>();
        public Material material { get => materials.Length > 0 ? materials[0] : null; set => materials = new[] { value }; }
    }

    public class MeshRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        private readonly Vector3[] _positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) => _positions[index] = position;
    }

    public class SpriteRenderer : Renderer
    {
        public Vector2 size = Vector2.one;
    }

    public enum RenderTextureFormat { ARGB32, Default }
    public enum RenderTextureReadWrite { Default, Linear, sRGB }

    public class RenderTexture : Texture
    {
        /// <summary>What was last drawn into it (Graphics.Blit); Texture2D.ReadPixels reads it back.</summary>
        internal Texture content;

        public static RenderTexture active { get; set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }

        /// <summary>
        /// Depth, format and read-write mode are ignored and every call makes a new texture, unlike
        /// Unity, which reuses released ones from a pool.
        /// </summary>
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default) =>
            new RenderTexture(width, height, depthBuffer);

        public static void ReleaseTemporary(RenderTexture temp) => Destroy(temp);
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) => dest.content = source;
    }

    public static class ScreenCapture
    {
        public static Texture2D CaptureScreenshotAsTexture() => new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
    }
}

namespace UnityEngine.UI
{
    public class AspectRatioFitter : EventSystems.UIBehaviour
    {
        public float aspectRatio = 1f;
    }
}
