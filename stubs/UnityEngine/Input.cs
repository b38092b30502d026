// Stand-in for the Unity engine (UnityEngine): touch and mouse input, location services and the screen.
// The touches are fed by Input.Feed (the Player's tap command, the tests).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public class LocationService
    {
        public bool isEnabledByUser => true;
    }

    /// <summary>The device's screen in pixels; the origin of screen points is the bottom left corner.</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class Input
    {
        private static readonly List<(int id, int frame, Vector2[] path)> Fingers = new List<(int, int, Vector2[])>();

        public static LocationService location { get; } = new LocationService();

        /// <summary>
        /// One finger from the next frame on, a frame per point: Began at the first, Moved at those between,
        /// Ended at the last (give two or more). Fingers fed in the same frame touch together.
        /// </summary>
        public static void Feed(params Vector2[] path)
        {
            Fingers.RemoveAll(f => f.frame + f.path.Length <= Time.frameCount);
            Fingers.Add((Enumerable.Range(0, Fingers.Count + 1).First(n => Fingers.All(f => f.id != n)), Time.frameCount + 1, path));
        }

        internal static void Reset() => Fingers.Clear();

        public static Touch[] touches => Fingers.Select(f => (f, step: Time.frameCount - f.frame)).Where(x => x.step >= 0 && x.step < x.f.path.Length)
            .Select(x => new Touch { fingerId = x.f.id, position = x.f.path[x.step], phase = x.step == 0 ? TouchPhase.Began : x.step == x.f.path.Length - 1 ? TouchPhase.Ended : TouchPhase.Moved }).ToArray();

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];

        /// <summary>Touches are also the mouse, as Unity simulates it: button 0 is down from Began until Ended.</summary>
        public static bool GetMouseButton(int button) => button == 0 && touches.Any(t => t.phase != TouchPhase.Ended);
    }
}
