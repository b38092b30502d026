using System;
using System.IO;
using App;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh mobile scene on an empty data folder, loaded as the Player loads it.
    /// </summary>
    public abstract class Scene : IDisposable
    {
        protected readonly string DataDirectory = Path.Combine(Path.GetTempPath(), "app-tests", Guid.NewGuid().ToString("N"));
        protected AppStateMachine Sm;

        protected void LoadMobile()
        {
            Sm = Player.SceneSetup.Mobile(DataDirectory);
            Engine.Frame(0.02f);
        }

        /// <summary>Lets frames run on the frame clock.</summary>
        protected static void Run(float seconds = 0.1f) => Engine.Run(seconds);

        /// <summary>Writes a data file as JSON, as a prepared data folder holds it.</summary>
        protected void Write(string file, object content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(DataDirectory, file)));
            File.WriteAllText(Path.Combine(DataDirectory, file), JsonConvert.SerializeObject(content));
        }

        /// <summary>The Firestore stand-in's data file.</summary>
        protected string FirestoreFile => Path.Combine(DataDirectory, "firebase", "firestore.json");

        /// <summary>The stored documents; none before the first write.</summary>
        protected JObject Firestore => File.Exists(FirestoreFile) ? JObject.Parse(File.ReadAllText(FirestoreFile)) : new JObject();

        protected static void Click(Button button)
        {
            button.onClick.Invoke();
            Run();
        }

        protected static string Shown(MessagePopup popup) => popup.gameObject.activeSelf ? popup.Text_Title.text : null;

        public void Dispose()
        {
            Engine.Reset();
            CallState.isOnCall = false;
            Debug.Output = Console.Error;
            if (Directory.Exists(DataDirectory)) Directory.Delete(DataDirectory, true);
        }
    }
}
