using UnityEngine;

namespace App
{
    /// <summary>
    /// Base of the app's scene components; derived components call base.Awake and base.Start from
    /// their own.
    /// </summary>
    public class AppComponent : MonoBehaviour
    {
        protected void Awake() { }

        protected void Start() { }
    }
}
