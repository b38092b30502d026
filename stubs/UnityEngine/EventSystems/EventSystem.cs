// Stand-in for the Unity engine (UnityEngine.EventSystems): the pointer is never over a UI object.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        private static EventSystem _current;
        public static EventSystem current => _current ? _current : (_current = new GameObject("EventSystem").AddComponent<EventSystem>());

        /// <summary>Nothing sets it: no tap here falls on a UI object.</summary>
        public bool pointerOverUI;

        public bool IsPointerOverGameObject() => pointerOverUI;
        public bool IsPointerOverGameObject(int pointerId) => pointerOverUI;
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults) { }
    }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) { }
        public Vector2 position;
    }

    public struct RaycastResult
    {
        public GameObject gameObject;
    }
}
