using System;
using System.IO;
using App;
using UnityEngine;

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

        public void Dispose()
        {
            Engine.Reset();
            Debug.Output = Console.Error;
            if (Directory.Exists(DataDirectory)) Directory.Delete(DataDirectory, true);
        }
    }
}
