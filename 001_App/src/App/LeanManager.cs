using Lean.Touch;
using UnityEngine;

namespace App
{
    /// <summary>
    /// The scene's Lean Touch gestures that the AR screens listen to.
    /// </summary>
    public class LeanManager : MonoBehaviour
    {
        public LeanMultiUpdate leanMultiUpdate;
    }
}
