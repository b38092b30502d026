// Stand-in for the Unity engine (UnityEngine): textures (art is a blank placeholder).
using System;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        /// <summary>The encoded image the texture was loaded from, or what it encodes to.</summary>
        internal byte[] data = Array.Empty<byte>();

        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public static Texture2D whiteTexture { get; } = new Texture2D(4, 4) { name = "white" };

        public bool LoadImage(byte[] bytes) => LoadImage(bytes, false);

        /// <summary>Keeps the bytes; reads the size of a PNG, and any non-empty data loads.</summary>
        public bool LoadImage(byte[] bytes, bool markNonReadable)
        {
            if (bytes == null || bytes.Length == 0) return false;
            data = bytes;
            if (bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                width = (bytes[16] << 24) | (bytes[17] << 16) | (bytes[18] << 8) | bytes[19];
                height = (bytes[20] << 24) | (bytes[21] << 16) | (bytes[22] << 8) | bytes[23];
            }
            return true;
        }

        public byte[] EncodeToPNG() => data.Length > 0 ? data : new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 };
        public byte[] EncodeToJPG(int quality = 75) => EncodeToPNG();
        /// <summary>Reads the active render texture's picture (the screen draws nothing).</summary>
        public void ReadPixels(Rect source, int destX, int destY) { if (RenderTexture.active && RenderTexture.active.content is Texture2D t) data = t.data; }
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
    }

    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(this Texture2D texture) => texture.EncodeToPNG();
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Material(Material source) { if (source != null) (color, mainTexture) = (source.color, source.mainTexture); }
    }
}
