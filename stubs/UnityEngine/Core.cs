// Stand-in for the Unity engine (UnityEngine): time, logging, application, player prefs and JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public static class Time
    {
        private static readonly System.Diagnostics.Stopwatch Clock = System.Diagnostics.Stopwatch.StartNew();
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// There is no timeScale here: unscaledTime equals time, and both advance only when the
        /// engine calls Advance, not from the wall clock.
        /// </summary>
        public static float unscaledTime => time;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup => (float)Clock.Elapsed.TotalSeconds;

        internal static void Advance(float dt)
        {
            deltaTime = dt;
            time += dt;
            frameCount++;
        }

        internal static void Reset() => (time, deltaTime, frameCount) = (0f, 0f, 0);
    }

    public static class Debug
    {
        /// <summary>Where the engine's log goes: standard error, so the Player's own output stays readable.</summary>
        public static TextWriter Output = Console.Error;

        public static void Log(object message) => Output.WriteLine("[log] " + message);
        public static void Log(object message, Object context) => Log(message);
        public static void LogWarning(object message) => Output.WriteLine("[warning] " + message);
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogError(object message) => Output.WriteLine("[error] " + message);
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogException(Exception exception) => Output.WriteLine("[exception] " + exception);
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor, WebGLPlayer }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        private static string _dataPath = Path.Combine(Path.GetTempPath(), "app-data");

        /// <summary>The data folder: set by the Player's --data option (and by the tests) before the scene loads.</summary>
        public static string persistentDataPath
        {
            get => _dataPath;
            // Unlike Unity, where persistentDataPath is read-only, a set here makes the path
            // absolute and creates the folder.
            set { _dataPath = Path.GetFullPath(value); Directory.CreateDirectory(_dataPath); }
        }

        /// <summary>
        /// Unity gives a cache folder apart from persistentDataPath; here it is that folder's tmp
        /// subfolder, created on each read.
        /// </summary>
        public static string temporaryCachePath => Directory.CreateDirectory(Path.Combine(persistentDataPath, "tmp")).FullName;
        public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string version = "1.0.0";
        public static string identifier = "com.app.mobile";
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        /// <summary>From the machine's network: not reachable when no interface other than loopback is up.</summary>
        public static NetworkReachability internetReachability => System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        /// <summary>URLs the app asked the device to open, newest last.</summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        public static void OpenURL(string url)
        {
            OpenedUrls.Add(url);
            Debug.Log("OpenURL " + url);
        }

        /// <summary>
        /// Sends OnApplicationQuit instead of ending the process as a Unity player would.
        /// </summary>
        public static void Quit() => Engine.SendToAll("OnApplicationQuit");
    }

    public static class SystemInfo
    {
        public static string deviceModel => Environment.MachineName;
        public static string operatingSystem => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
    }

    /// <summary>Kept in persistentDataPath/playerprefs.json.</summary>
    public static class PlayerPrefs
    {
        private static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

        private static Dictionary<string, object> Load() =>
            File.Exists(FilePath) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath)) : new Dictionary<string, object>();

        private static void Set(string key, object value)
        {
            var all = Load();
            all[key] = value;
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(all, Formatting.Indented));
        }

        private static T Get<T>(string key, T fallback) => Load().TryGetValue(key, out var v) && v != null ? (T)Convert.ChangeType(v, typeof(T)) : fallback;

        public static void SetInt(string key, int value) => Set(key, value);
        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue);
        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue);

        /// <summary>
        /// Each Set already writes the file, so Save does nothing; Unity keeps changes in memory
        /// until Save or quit.
        /// </summary>
        public static void Save() { }
    }

    /// <summary>Unity's JSON: public and [SerializeField] fields only, handed on to Newtonsoft.Json.</summary>
    public static class JsonUtility
    {
        private class FieldsOnly : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                for (var t = objectType; t != null && t != typeof(object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute))) members.Add(f);
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var p = base.CreateProperty(member, memberSerialization);
                p.Readable = p.Writable = true;
                return p;
            }
        }

        /// <summary>
        /// Through Newtonsoft, dictionaries are written as JSON objects, which Unity's JsonUtility
        /// leaves out.
        /// </summary>
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { ContractResolver = new FieldsOnly() };

        public static string ToJson(object obj) => ToJson(obj, false);
        public static string ToJson(object obj, bool prettyPrint) => JsonConvert.SerializeObject(obj, prettyPrint ? Formatting.Indented : Formatting.None, Settings);
        public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json, Settings);
        public static object FromJson(string json, Type type) => JsonConvert.DeserializeObject(json, type, Settings);
    }
}
