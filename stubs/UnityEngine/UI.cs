// Stand-in for the Unity engine (UnityEngine.UI): canvases and the controls, which hold their state and fire their events.
using UnityEngine.Events;

namespace UnityEngine
{
    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : EventSystems.UIBehaviour
    {
        public Color color = Color.white;
    }

    public class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Type type;
        /// <summary>
        /// fillAmount is a plain field here and is not clamped, unlike Unity, which keeps it
        /// between 0 and 1.
        /// </summary>
        public float fillAmount = 1f;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable = true;
        /// <summary>
        /// Select does nothing here; in Unity it makes this the EventSystem's selected object.
        /// </summary>
        public virtual void Select() { }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        private ToggleGroup _group;
        private bool _isOn;

        /// <summary>Setting it registers the toggle with the group.</summary>
        public ToggleGroup group
        {
            get => _group;
            set
            {
                _group?.Toggles.Remove(this);
                _group = value;
                _group?.Toggles.Add(this);
            }
        }

        /// <summary>Turning on turns the group's others off first; the group's last one on stays on unless it allows switching off.</summary>
        public bool isOn
        {
            get => _isOn;
            set
            {
                if (_isOn == value || !value && _group != null && !_group.allowSwitchOff && !_group.Toggles.Exists(t => t != this && t.isOn)) return;
                _isOn = value;
                if (value && _group != null)
                    foreach (var other in _group.Toggles.ToArray())
                        if (other != this) other.isOn = false;
                onValueChanged.Invoke(value);
            }
        }

        /// <summary>
        /// Only the flag changes here, so the group's other toggles stay on, unlike Unity, which
        /// still applies the group rule and only skips the event.
        /// </summary>
        public void SetIsOnWithoutNotify(bool value) => _isOn = value;
    }

    /// <summary>Of the toggles in a group, one turning on turns the others off.</summary>
    public class ToggleGroup : EventSystems.UIBehaviour
    {
        public bool allowSwitchOff;
        internal readonly System.Collections.Generic.List<Toggle> Toggles = new System.Collections.Generic.List<Toggle>();
    }

    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        public ScrollEvent onValueChanged = new ScrollEvent();
        private float _value;
        public float size = 1f;

        public float value
        {
            get => _value;
            set
            {
                value = Mathf.Clamp01(value);
                if (_value == value) return;
                _value = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class ScrollRect : EventSystems.UIBehaviour
    {
        public bool vertical = true;
    }
}
