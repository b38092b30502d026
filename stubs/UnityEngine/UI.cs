// Stand-in for the Unity engine (UnityEngine.UI): canvases and the controls, which hold their state and fire their events.
using UnityEngine.Events;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public class Canvas : Behaviour
    {
        public int sortingOrder;
        public RenderMode renderMode;
        public float scaleFactor = 1f;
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
        public bool raycastTarget = true;
        public RectTransform rectTransform => (RectTransform)transform;
        public void SetAllDirty() { }
    }

    public class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }
        public Sprite sprite;
        public Type type;
        public float fillAmount = 1f;
        public bool preserveAspect;
        public void SetNativeSize() { }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
        public Rect uvRect = new Rect(0, 0, 1, 1);
    }

    public class Selectable : EventSystems.UIBehaviour
    {
        public bool interactable = true;
        public Graphic targetGraphic;
        public bool IsInteractable() => interactable;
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

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue, maxValue = 1f;
        private float _value;
        public float value { get => _value; set { if (_value == value) return; _value = value; onValueChanged.Invoke(value); } }
    }

    public class ScrollRect : EventSystems.UIBehaviour
    {
        public class ScrollRectEvent : UnityEvent<Vector2> { }
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();
        public RectTransform content;
        public RectTransform viewport;
        public float verticalNormalizedPosition = 1f;
        public float horizontalNormalizedPosition;
        public Vector2 normalizedPosition { get => new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); set => (horizontalNormalizedPosition, verticalNormalizedPosition) = (value.x, value.y); }
        public bool vertical = true, horizontal;
    }

    public class LayoutElement : EventSystems.UIBehaviour
    {
        public float minHeight, preferredHeight, minWidth, preferredWidth;
        public bool ignoreLayout;
    }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
        public static void MarkLayoutForRebuild(RectTransform rect) { }
    }
}
