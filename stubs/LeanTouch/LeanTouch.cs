// Stand-in for Lean Touch and Lean Touch+ (Lean.Touch): fingers from the engine's touches, the gestures
// read from them, the twist rotation component and the multi-finger update events.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace Lean.Touch
{
    public class LeanFinger
    {
        public Vector2 LastScreenPosition, ScreenPosition;
        public Vector2 ScreenDelta => ScreenPosition - LastScreenPosition;
    }

    public class LeanTouch : MonoBehaviour
    {
        private static readonly Dictionary<int, LeanFinger> Known = new Dictionary<int, LeanFinger>();
        private static int _frame = -1;

        /// <summary>The fingers touching the screen this frame, read from Input once a frame.</summary>
        public static List<LeanFinger> Fingers
        {
            get
            {
                if (_frame == Time.frameCount) return Known.Values.ToList();
                _frame = Time.frameCount;
                var touches = Input.touches;
                foreach (var id in Known.Keys.Where(id => touches.All(t => t.fingerId != id)).ToList()) Known.Remove(id);
                foreach (var t in touches)
                {
                    if (!Known.TryGetValue(t.fingerId, out var f)) Known[t.fingerId] = f = new LeanFinger { ScreenPosition = t.position };
                    (f.LastScreenPosition, f.ScreenPosition) = (f.ScreenPosition, t.position);
                }
                return Known.Values.ToList();
            }
        }
    }

    public struct LeanFingerFilter
    {
        /// <summary>0 takes any number of fingers; otherwise exactly this many, or none.</summary>
        public int RequiredFingerCount;

        public List<LeanFinger> UpdateAndGetFingers()
        {
            var fingers = LeanTouch.Fingers;
            return RequiredFingerCount > 0 && fingers.Count != RequiredFingerCount ? new List<LeanFinger>() : fingers;
        }
    }

    public static class LeanGesture
    {
        public static Vector2 GetScreenDelta(List<LeanFinger> fingers) => fingers.Count == 0 ? Vector2.zero : fingers.Aggregate(Vector2.zero, (s, f) => s + f.ScreenDelta) / fingers.Count;

        /// <summary>Degrees the first two fingers turned since the last frame, anticlockwise on the screen.</summary>
        public static float GetTwistDegrees(List<LeanFinger> fingers)
        {
            if (fingers.Count < 2) return 0;
            Vector2 last = fingers[1].LastScreenPosition - fingers[0].LastScreenPosition, now = fingers[1].ScreenPosition - fingers[0].ScreenPosition;
            float d = (Mathf.Atan2(now.y, now.x) - Mathf.Atan2(last.y, last.x)) * Mathf.Rad2Deg;
            return Mathf.Repeat(d + 180, 360) - 180;
        }
    }

    /// <summary>Turns its object about Axis (world space) as the fingers twist.</summary>
    public class LeanTwistRotateAxis : MonoBehaviour
    {
        public LeanFingerFilter Use;
        public Vector3 Axis = Vector3.down;
        public float Sensitivity = 1f;

        private void Update() => transform.rotation = Quaternion.AngleAxis(LeanGesture.GetTwistDegrees(Use.UpdateAndGetFingers()) * Sensitivity, Axis) * transform.rotation;
    }

    /// <summary>Each frame that fingers touch: OnDistance with the distance in pixels they moved since the last.</summary>
    public class LeanMultiUpdate : MonoBehaviour
    {
        public class FloatEvent : UnityEvent<float> { }
        public LeanFingerFilter Use;
        public FloatEvent OnDistance = new FloatEvent();

        private void Update()
        {
            var fingers = Use.UpdateAndGetFingers();
            if (fingers.Count > 0) OnDistance.Invoke(LeanGesture.GetScreenDelta(fingers).magnitude);
        }
    }
}
