// Stand-in for Piglet, the runtime glTF importer: reads a .gltf or .glb file into a GameObject tree (nodes with
// their names and transforms, meshes by name, materials with their base colour; no vertex data).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Piglet
{
    public static class RuntimeGltfImporter
    {
        public static GltfImportTask GetImportTask(string uri) => new GltfImportTask(uri);
    }

    /// <summary>Imports a step at each MoveNext; the root is named after the file and shown when complete.</summary>
    public class GltfImportTask
    {
        public Action<GameObject> OnCompleted;
        public Action<Exception> OnException;
        private readonly IEnumerator _steps;

        internal GltfImportTask(string uri) => _steps = Import(uri.StartsWith("file://") ? new Uri(uri).LocalPath : uri);

        public bool MoveNext()
        {
            try
            {
                return _steps.MoveNext();
            }
            catch (Exception e)
            {
                OnException?.Invoke(e);
                return false;
            }
        }

        private IEnumerator Import(string path)
        {
            byte[] bytes = File.ReadAllBytes(path);
            yield return null;
            bool glb = bytes.Length >= 20 && Encoding.ASCII.GetString(bytes, 0, 4) == "glTF";
            var gltf = JObject.Parse(glb ? Encoding.UTF8.GetString(bytes, 20, BitConverter.ToInt32(bytes, 12)) : Encoding.UTF8.GetString(bytes));
            if (gltf["asset"]?["version"] == null) throw new FormatException(path + " is not a glTF asset");
            yield return null;
            var root = new GameObject(Path.GetFileNameWithoutExtension(path));
            root.SetActive(false);
            var nodes = (gltf["nodes"] as JArray ?? new JArray()).Cast<JObject>().ToList();
            var made = nodes.Select((n, i) => MakeNode(gltf, n, i, root.transform)).ToList();
            for (int i = 0; i < nodes.Count; i++)
            {
                foreach (var child in nodes[i]["children"] ?? new JArray()) made[(int)child].transform.SetParent(made[i].transform, false);
                yield return null;
            }
            root.SetActive(true);
            OnCompleted?.Invoke(root);
        }

        /// <summary>glTF is right-handed, Unity left-handed: x is mirrored.</summary>
        private static GameObject MakeNode(JObject gltf, JObject node, int index, Transform parent)
        {
            var go = new GameObject((string)node["name"] ?? "Node" + index);
            go.transform.SetParent(parent, false);
            float[] f(string key) => node[key]?.Select(v => (float)v).ToArray();
            if (f("translation") is float[] t) go.transform.localPosition = new Vector3(-t[0], t[1], t[2]);
            if (f("rotation") is float[] r) go.transform.localRotation = new Quaternion(r[0], -r[1], -r[2], r[3]);
            if (f("scale") is float[] s) go.transform.localScale = new Vector3(s[0], s[1], s[2]);
            if (node["mesh"] is JToken meshIndex)
            {
                var mesh = gltf["meshes"][(int)meshIndex];
                // Piglet builds each mesh's vertices and loads material textures, unlike this
                // stub, where the mesh holds only its glTF name and each primitive's material
                // keeps only the base colour factor (white when the primitive names no material).
                go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = (string)mesh["name"] };
                go.AddComponent<MeshRenderer>().materials = mesh["primitives"].Select(p => MakeMaterial(p["material"] is JToken m ? gltf["materials"][(int)m] : null)).ToArray();
            }
            return go;
        }

        private static Material MakeMaterial(JToken material)
        {
            var c = material?["pbrMetallicRoughness"]?["baseColorFactor"]?.Select(v => (float)v).ToArray() ?? new[] { 1f, 1f, 1f, 1f };
            return new Material((Material)null) { name = (string)material?["name"], color = new Color(c[0], c[1], c[2], c[3]) };
        }
    }
}
