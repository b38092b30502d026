using Lean.Touch;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    /// <summary>
    /// A product model of the visualisation strip: its imported object, the components that fade and turn
    /// it, and its cell's toggle and icon.
    /// </summary>
    public class SpawnedModel
    {
        public ProductModel ProductModel;
        public GameObject ModelObject;
        public ObjectFader Fader;
        public LeanTwistRotateAxis RotateAxis;
        public Toggle SelectionToggle;
        public bool Selected;
        public Texture2D Texture;
    }
}
