/*
 * Runs a scene from the console. Main loads the mobile or desktop scene into _sm, and a reader
 * thread queues standard-input lines. Between those lines the main thread runs frames on the
 * elapsed real time. Each line goes through Execute, which finds objects by name or hierarchy path
 * through Find and With, feeds input, enters states by field name or acts on a fetched project.
 * After each command Settle runs 0.2 s of frames. Report then prints only the entries of a
 * key-to-text snapshot of the scene that differ from the previous snapshot, which is kept in
 * _shown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Aldalix.FiniteStateMachine;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
    /// <summary>
    /// The Unity player's part: loads a scene, runs frames on the real clock and takes commands on standard
    /// input, printing after each what changed on screen.
    /// </summary>
    public static class Program
    {
        private const string Usage = "usage: Player mobile|desktop [--data DIR]";
        /// <summary>
        /// Set once in Main, and read by every command and report after that.
        /// </summary>
        private static StateMachine _sm;
        /// <summary>
        /// The snapshot from the last Report, with keys such as "state", "object NAME", "popup
        /// NAME" or "text NAME". The next report prints only the entries that differ from it.
        /// </summary>
        private static Dictionary<string, string> _shown = new Dictionary<string, string>();
        /// <summary>
        /// Maps the permission command's word to the permission string answered through
        /// SetDeviceAnswer. Only camera, microphone and notifications are keys.
        /// </summary>
        private static readonly Dictionary<string, string> Permissions = new Dictionary<string, string>
        {
            ["camera"] = UnityEngine.Android.Permission.Camera,
            ["microphone"] = UnityEngine.Android.Permission.Microphone,
            ["notifications"] = "android.permission.POST_NOTIFICATIONS"
        };

        public static int Main(string[] args)
        {
            // && binds tighter than ||, so this rejects an empty argument list or a first argument
            // that is neither mode. Exit code 2 marks a usage error.
            if (args.Length == 0 || args[0] != "mobile" && args[0] != "desktop")
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            // --data takes the argument after it. For "mobile --data" the index is 1, and 1 + 1 is
            // not below the length 2, so the folder falls back to "data" under the working
            // directory.
            int dataIndex = Array.IndexOf(args, "--data");
            string data = dataIndex >= 0 && dataIndex + 1 < args.Length ? args[dataIndex + 1] : Path.Combine(Environment.CurrentDirectory, "data");
            _sm = args[0] == "desktop" ? SceneSetup.Desktop(data) : SceneSetup.Mobile(data);
            // Only the mobile state machine has a BranchManager. It gets the URL from
            // RedeemServer.Start before any frame runs.
            if (_sm is App.AppStateMachine mobile) mobile.BranchManager.redeemUrl = RedeemServer.Start();
            Console.WriteLine($"scene {args[0]}, data in {Application.persistentDataPath}");
            // The first 0.2 s of frames lets the scene start up. The initial report then lists
            // only the entries that Interesting accepts.
            Settle(0.2);
            Report(true);

            // Console.ReadLine blocks, so a background thread feeds lines into this collection
            // while the main thread keeps running frames. IsBackground lets the process exit while
            // that thread still waits for input.
            var lines = new BlockingCollection<string>();
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null) lines.Add(line);
                // At end of input the collection is marked complete, and the loop below ends once
                // every queued line has been taken.
                lines.CompleteAdding();
            }) { IsBackground = true }.Start();

            // Measures the real time since the last frame or command, which is passed to
            // Engine.Frame as the frame's delta.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            while (!lines.IsCompleted)
            {
                // Waits at most 16 ms for a command, so with no input a frame runs roughly every
                // 16 ms.
                if (lines.TryTake(out var line, 16))
                {
                    Console.WriteLine("> " + line);
                    // Only quit makes Execute return false. The loop then stops without a final
                    // report.
                    if (!Execute(line.Trim())) break;
                    Settle(0.2);
                    // Restarted after Settle so that the next frame's delta does not include the
                    // 0.2 s that has already run.
                    clock.Restart();
                    if (!Report(false)) Console.WriteLine("(no change)");
                    // continue skips the report at the end of the loop, because this branch has
                    // just reported.
                    continue;
                }
                else
                {
                    Engine.Frame((float)clock.Elapsed.TotalSeconds);
                    clock.Restart();
                }
                // Changes that come from frames alone, with no command, print here. An unchanged
                // scene prints nothing.
                Report(false);
            }
            Application.Quit();
            return 0;
        }

        /// <summary>Lets frames run on the real clock for the given time.</summary>
        private static void Settle(double seconds)
        {
            // clock bounds the whole wait, and frame measures each frame's delta.
            var clock = System.Diagnostics.Stopwatch.StartNew();
            var frame = System.Diagnostics.Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                // Each pass sleeps 10 ms first, so 0.2 s runs at most 20 frames, and a zero or
                // negative time runs none.
                Thread.Sleep(10);
                Engine.Frame((float)frame.Elapsed.TotalSeconds);
                frame.Restart();
            }
        }

        private static bool Execute(string line)
        {
            // RemoveEmptyEntries ignores repeated spaces. A blank line does nothing and keeps the
            // loop running.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) return true;
            // Rejoins the words from index from onward with single spaces, so texts and paths may
            // contain spaces but runs of spaces collapse. "type Name  a   b" enters "a b".
            string rest(int from) => string.Join(" ", words.Skip(from));
            switch (words[0])
            {
                case "quit": return false;
                case "state": PrintState(); break;
                // The invariant culture makes "0.5" parse the same on every system locale. The tap
                // and drag coordinates are read the same way.
                case "wait": Settle(double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture)); break;
                // Any word other than on is sent as false, for focus as for pause.
                case "focus": Engine.SendToAll("OnApplicationFocus", words[1] == "on"); break;
                case "pause": Engine.SendToAll("OnApplicationPause", words[1] == "on"); break;
                case "click": With<Button>(words[1], b => b.onClick.Invoke()); break;
                // The text is set first, then onEndEdit fires with it, as when editing ends in the
                // field.
                case "type": With<TMP_InputField>(words[1], f => { f.text = rest(2); f.onEndEdit.Invoke(f.text); }); break;
                case "toggle": With<Toggle>(words[1], t => t.isOn = words[2] == "on"); break;
                // The value is the option's zero-based index into the dropdown's options.
                case "select": With<TMP_Dropdown>(words[1], d => d.value = int.Parse(words[2])); break;
                // The same point is fed twice, so the touch does not move.
                case "tap": var at = new Vector2(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture), float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture)); Input.Feed(at, at); break;
                case "drag": Drag(words.Skip(1).Select(w => float.Parse(w, System.Globalization.CultureInfo.InvariantCulture)).ToArray()); break;
                case "show": Show(words[1]); break;
                case "enter": Enter(words[1], words.Skip(2).ToArray()); break;
                // ElementAtOrDefault gives null when no action follows the ID. On the mobile scene
                // that falls through to the usage line.
                case "project": PlayProject(words[1], words.ElementAtOrDefault(2), words.Skip(3).ToArray()); break;
                // Posts the rest of the line to the first object that has a web view prefab, whose
                // WebView is cast to MockWebView.
                case "page": ((Vuplex.WebView.MockWebView)Engine.AllObjects.Select(o => o.GetComponent<Vuplex.WebView.CanvasWebViewPrefab>()).First(w => w != null).WebView).PostMessage(rest(1)); break;
                // Each word is KEY=VALUE split at its first '=', so "a=b=c" gives key a and value
                // "b=c".
                case "link": Branch.DeliverLink(words.Skip(1).Select(w => w.Split('=', 2)).ToDictionary(p => p[0], p => p[1])); break;
                // The path is everything after the picker's name. The picker is called only when
                // that file exists.
                case "pick": if (File.Exists(rest(2))) With<Desktop.FilePicker>(words[1], p => p.OnFilePicked(rest(2))); else Console.WriteLine("no file " + rest(2)); break;
                // Any answer other than granted is passed as denied.
                case "permission": UnityEngine.Android.Permission.SetDeviceAnswer(Permissions[words[1]], words[2] == "granted"); break;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
            return true;
        }

        #region Commands
        /// <summary>
        /// Runs the action on the named object's T only if the object is found, has a T, is active
        /// in the hierarchy and, for Selectables such as buttons, toggles, fields and dropdowns, is
        /// interactable. Otherwise it prints the first check that failed. Exceptions from the
        /// action are logged, so they do not end the command loop.
        /// </summary>
        private static void With<T>(string name, Action<T> action) where T : Component
        {
            var found = Find(name);
            if (found == null) return;
            var component = found.GetComponent<T>();
            if (component == null)
                Console.WriteLine($"{name} has no {typeof(T).Name}");
            else if (!found.activeInHierarchy)
                Console.WriteLine($"{name} is not shown");
            else if (component is Selectable s && !s.interactable)
                Console.WriteLine($"{name} is not interactable");
            else
                try { action(component); }
                catch (Exception e) { Debug.LogException(e); }
        }

        /// <summary>NAME#N is the Nth (from 1) shown object of that name, in the hierarchy's order (a list's rows).</summary>
        private static GameObject Find(string name)
        {
            // Only a positive number after the last '#' counts. "Row#2" gives n = 2 and the name
            // Row. "A#b" and "Row#0" keep n = 0 and the whole text as the name.
            int n = name.Contains('#') && int.TryParse(name[(name.LastIndexOf('#') + 1)..], out var i) ? i : 0;
            if (n > 0) name = name[..name.LastIndexOf('#')];
            // With an index, objects are listed depth-first from each root, and
            // GetComponentsInChildren skips inactive ones. N therefore counts shown objects in
            // hierarchy order.
            var objects = n > 0 ? Engine.AllObjects.Where(o => o.transform.parent == null).SelectMany(o => o.GetComponentsInChildren<Transform>()).Select(t => t.gameObject) : Engine.AllObjects;
            // A name also matches the end of a path, so "Panel/Button" picks a Button whose parent
            // is Panel.
            var matches = objects.Where(o => o.name == name || PathOf(o).EndsWith("/" + name)).ToList();
            // An index past the matches falls through to the unique-match rule, so "Row#5" with a
            // single Row still returns that Row.
            if (n > 0 && n <= matches.Count) return matches[n - 1];
            if (matches.Count == 1) return matches[0];
            Console.WriteLine(matches.Count == 0 ? $"no object named {name}" : $"{name} is not unique: " + string.Join(", ", matches.Select(PathOf)));
            return null;
        }

        /// <summary>Fingers touching together, each X1 Y1 X2 Y2 moving from the first point to the second: Began, two
        /// points between, the second point Moved and Ended, a frame each.</summary>
        private static void Drag(float[] p)
        {
            // Each group of four numbers is one finger, and a remainder shorter than four is
            // ignored. The five positions lie at fractions 0, 1/3, 2/3, 1 and 1 of the way, so "0
            // 0 30 60" feeds (0,0), (10,20), (20,40), (30,60) and (30,60).
            for (int f = 0; f + 3 < p.Length; f += 4)
                Input.Feed(new[] { 0, 1 / 3f, 2 / 3f, 1, 1 }.Select(t => new Vector2(p[f] + (p[f + 2] - p[f]) * t, p[f + 1] + (p[f + 3] - p[f + 1]) * t)).ToArray());
        }

        private static void Enter(string field, string[] args)
        {
            // Looks the state up by the name of a public field of the state machine, such as
            // homeState. A missing field, or one that holds no State, prints a message instead.
            var state = _sm.GetType().GetField(field)?.GetValue(_sm) as State;
            if (state == null)
            {
                Console.WriteLine($"no state field {field}");
                return;
            }
            // Each argument becomes an int if it parses as one, else a bool, else it stays a
            // string. "3 true x" gives 3, true and "x".
            object[] parameters = args.Select(a => int.TryParse(a, out var i) ? i : bool.TryParse(a, out var b) ? b : (object)a).ToArray();
            _sm.ChangeState(state, parameters);
        }

        /// <summary>The absent project screens' buttons on the Project document ID, read from Firestore as those screens read it.</summary>
        private static void PlayProject(string id, string action, string[] args)
        {
            // Exactly one of these is non-null for the scene in use, and the checks below use them
            // to choose which actions apply.
            var mobile = _sm as App.AppStateMachine;
            var desktop = _sm as Desktop.DesktopStateMachine;
            // The fetch runs as a coroutine on the state machine. The callback gets null when
            // there is no such project, and the second callback prints the failure message.
            _sm.StartCoroutine(new App.Project(id).GetWithTask<App.Project>(project =>
            {
                // The order matters. addquote works in both scenes and view also works on the
                // desktop. Every other action needs the mobile machine, so on the desktop it stops
                // at the line that lists the two.
                if (project == null) Console.WriteLine($"no project {id}");
                else if (action == "addquote") AddQuote(project, args.FirstOrDefault(), args.ElementAtOrDefault(1));
                else if (action == "view" && desktop != null) project.ViewQuote(desktop);
                else if (mobile == null) Console.WriteLine($"project {action}: not on the desktop (view, addquote)");
                else if (action == "request") project.RequestQuote(mobile);
                else if (action == "sign") SceneSetup.SignQuote(mobile, project);
                else if (action == "view") project.ViewQuote(mobile);
                else if (action == "delete") project.Delete(mobile);
                else if (action == "edit") project.Edit(mobile);
                else if (action == "visualize") project.Visualize(mobile, args.FirstOrDefault());
                else Console.WriteLine("usage: project ID request|sign|view|delete|edit|visualize [MODEL_ID]|addquote PATH DOCUMENT_ID");
            }, Console.WriteLine));
        }

        /// <summary>The salesperson's quote upload: the file for the project's customer, the outcome in the app's popups.</summary>
        private static void AddQuote(App.Project project, string path, string documentId)
        {
            // A missing file passes null bytes to AddQuote. The file name is still taken from the
            // path.
            byte[] file = File.Exists(path) ? File.ReadAllBytes(path) : null;
            // The outcome goes to the scene's own success and error popups, so it appears on
            // screen like any other upload result.
            if (_sm is App.AppStateMachine mobile)
                project.AddQuote(file, Path.GetFileName(path), null, project.CustomerId, mobile, () => mobile.Popup_SuccessMessagePopup.Display("Quote added"), message => mobile.Popup_ErrorMessagePopup.Display(message), documentId);
            else if (_sm is Desktop.DesktopStateMachine desktop)
                project.AddQuote(file, Path.GetFileName(path), null, project.CustomerId, desktop, () => desktop.Popup_SuccessMessagePopup.Display("Quote added"), message => desktop.Popup_ErrorMessagePopup.Display(message), documentId);
        }

        private static void PrintState()
        {
            // GetHistory is non-public on StateMachine, so it is reached by reflection.
            var history = (Stack<State>)typeof(StateMachine).GetMethod("GetHistory", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(_sm, null);
            Console.WriteLine("state: " + _sm.GetCurrentState()?.name);
            // FirestoreCollection parameters print as their type name and Id. Other parameters
            // print through their ToString.
            if (_sm.GetCurrentState()?.parameters.Length > 0) Console.WriteLine("parameters: " + string.Join(", ", _sm.GetCurrentState().parameters.Select(p => p is App.FirestoreCollection d ? $"{d.GetType().Name} {d.Id}" : p)));
            // A Stack enumerates from its top, so the most recent earlier state prints first, as
            // in "history: a < b".
            Console.WriteLine("history: " + (history.Count == 0 ? "(empty)" : string.Join(" < ", history.Select(s => s.name))));
        }

        private static void Show(string name)
        {
            var o = Find(name);
            if (o == null) return;
            // Uses activeInHierarchy, so an object under a hidden parent reads hidden even when
            // its own flag is on.
            Console.WriteLine($"{PathOf(o)}: {(o.activeInHierarchy ? "shown" : "hidden")} at {o.transform.position}, turned {o.transform.eulerAngles}");
            // Skip(1) leaves out the Transform, which GetComponents lists first on every
            // GameObject.
            foreach (var c in o.GetComponents<Component>().Skip(1))
                Console.WriteLine($"  {c.GetType().Name}" + (Describe(c) is string d ? ": " + d : ""));
        }
        #endregion

        #region What is shown
        /// <summary>
        /// Gives the one-line text for a component, or null when there is nothing to show; the
        /// first matching case wins. A dropdown shows the text of the option at its value index. A
        /// Button shows text only when it is not interactable. A web view shows a URL only when it
        /// is a MockWebView.
        /// </summary>
        private static string Describe(Component c) => c switch
        {
            Canvas canvas => canvas.enabled ? "on" : "off",
            TMP_Text text => "\"" + text.text + "\"",
            TMP_InputField field => "\"" + field.text + "\"",
            TMP_Dropdown dropdown => dropdown.options.Count > 0 ? dropdown.options[dropdown.value].text : "(no options)",
            Toggle toggle => toggle.isOn ? "on" : "off",
            CanvasGroup group => group.alpha > 0 ? "shown" : "hidden",
            Button button => button.interactable ? null : "not interactable",
            Vuplex.WebView.CanvasWebViewPrefab web => (web.WebView as Vuplex.WebView.MockWebView)?.Url,
            _ => null
        };

        private static string PathOf(GameObject o)
        {
            var names = new List<string>();
            // Walks up to the root, inserting each name at the front, so a Button under Panel
            // under Canvas gives "Canvas/Panel/Button".
            for (var t = o.transform; t != null; t = t.parent) names.Insert(0, t.name);
            return string.Join("/", names);
        }

        /// <summary>Prints the state and every object, canvas, text and control whose look changed since the last report.</summary>
        private static bool Report(bool initial)
        {
            bool changed = false;
            var now = new Dictionary<string, string> { ["state"] = _sm.GetCurrentState()?.name };
            var objects = Engine.AllObjects.ToList();
            // Names used by more than one object get their parent's name in front, as in
            // "List/Row", so that their keys differ. Two same-named objects under same-named
            // parents still share one key, and the later object overwrites the earlier.
            var counts = objects.GroupBy(o => o.name).ToDictionary(g => g.Key, g => g.Count());
            foreach (var o in objects)
            {
                string name = counts[o.name] > 1 && o.transform.parent != null ? o.transform.parent.name + "/" + o.name : o.name;
                // Objects with App.Popup are keyed as popups. activeSelf is the object's own flag,
                // not whether its parents are shown. Buttons are skipped below, so their
                // interactable state appears only in Show, and a component gets a key only when
                // Describe returns text for it.
                now[(o.GetComponent<App.Popup>() != null ? "popup " : "object ") + name] = o.activeSelf ? "on" : "off";
                foreach (var c in o.GetComponents<Component>())
                    if (!(c is Button) && Describe(c) is string d) now[c.GetType().Name.ToLowerInvariant() + " " + name] = d;
            }
            foreach (var pair in now)
            {
                // A key seen before prints only when its text changed. A new key always prints,
                // except in the first report, where it prints only if Interesting accepts it. Keys
                // that disappear print nothing.
                if (_shown.TryGetValue(pair.Key, out var old) ? old == pair.Value : initial && !Interesting(pair.Key, pair.Value)) continue;
                Console.WriteLine($"{pair.Key}: {pair.Value}");
                changed = true;
            }
            // The new snapshot replaces the old one, so the next report compares against it.
            _shown = now;
            return changed;
        }

        /// <summary>
        /// The state always counts, and canvases count when on. Other keys count unless the value
        /// is off or an empty text. Plain "object" keys never count, so they and an entry such as
        /// "text Title" with an empty value stay silent in the first report.
        /// </summary>
        private static bool Interesting(string key, string value) => key == "state" || (key.StartsWith("canvas ") && value == "on") || (!key.StartsWith("object ") && value != "off" && value != "\"\"");
        #endregion
    }
}
