using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace Aldalix
{
    public static class SystemUtility
    {
        /// <summary>
        /// Loads an image file into a texture kept on the GPU only; a file that does not load gives null.
        /// </summary>
        public static IEnumerator LoadTextureFromFileNonReadable(this string filePath, Action<Texture2D> onLoaded)
        {
            yield return null;
            var texture = new Texture2D(2, 2);
            onLoaded(File.Exists(filePath) && texture.LoadImage(File.ReadAllBytes(filePath), true) ? texture : null);
        }
    }
}
