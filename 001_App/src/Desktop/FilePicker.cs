using System.IO;
using UnityEngine;
using UnityEngine.Events;

namespace Desktop
{
    /// <summary>
    /// Reads the file the user picked in the file dialog and hands on its name and bytes.
    /// </summary>
    public class FilePicker : MonoBehaviour
    {
        public UnityEvent<string, byte[]> OnFileLoadedSuccessfully = new UnityEvent<string, byte[]>();

        public void OnFilePicked(string path)
        {
            OnFileLoadedSuccessfully.Invoke(Path.GetFileName(path), File.ReadAllBytes(path));
        }
    }
}
