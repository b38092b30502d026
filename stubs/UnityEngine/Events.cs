// Stand-in for the Unity engine (UnityEngine.Events): UnityEvent and UnityAction.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    public abstract class UnityEventBase
    {
        public abstract int GetListenerCount();
    }

    public class UnityEventBase<TAction> : UnityEventBase where TAction : System.Delegate
    {
        /// <summary>
        /// Only listeners added by code live here. The stub has no persistent listeners set up in
        /// the editor, which Unity's events also call on Invoke.
        /// </summary>
        protected readonly List<TAction> listeners = new List<TAction>();
        public void AddListener(TAction call) => listeners.Add(call);
        public void RemoveListener(TAction call) { int i = listeners.FindIndex(l => l.Equals(call)); if (i >= 0) listeners.RemoveAt(i); }
        public override int GetListenerCount() => listeners.Count;
        protected IEnumerable<TAction> Snapshot => listeners.ToList();
    }

    public class UnityEvent : UnityEventBase<UnityAction>
    {
        public void Invoke() { foreach (var l in Snapshot) l(); }
    }

    public class UnityEvent<T0> : UnityEventBase<UnityAction<T0>>
    {
        public void Invoke(T0 arg0) { foreach (var l in Snapshot) l(arg0); }
    }

    public class UnityEvent<T0, T1> : UnityEventBase<UnityAction<T0, T1>>
    {
        public void Invoke(T0 arg0, T1 arg1) { foreach (var l in Snapshot) l(arg0, arg1); }
    }
}
