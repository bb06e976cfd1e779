// Stand-in for Unity's MonoBehaviour and its yield instructions (the engine is not rebuilt here): the life-cycle
// methods, Invoke and coroutines are run by UnityEngine.Player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal override void ResetCopy(GameObject go)
        {
            base.ResetCopy(go);
            awoken = false;
            started = false;
        }

        public static void print(object message) { Debug.Log(message); }

        public void Invoke(string methodName, float time) { Player.invokes.Add(new Player.InvokeEntry(this, methodName, Time.time + time, -1f)); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Player.invokes.Add(new Player.InvokeEntry(this, methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke() { Player.invokes.RemoveAll(e => e.owner == (object)this); }

        public void CancelInvoke(string methodName) { Player.invokes.RemoveAll(e => e.owner == (object)this && e.method == methodName); }

        public bool IsInvoking() { return Player.invokes.Exists(e => e.owner == (object)this); }

        public bool IsInvoking(string methodName) { return Player.invokes.Exists(e => e.owner == (object)this && e.method == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return Player.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Player.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) m = Player.FindMethod(GetType(), methodName, 1 - (value == null ? 0 : 1));
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
            Coroutine c = StartCoroutine(routine);
            if (c != null) c.methodName = methodName;
            return c;
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.done = true;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in Player.coroutines)
                if (c.owner == (object)this && c.routine == routine) c.done = true;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Player.coroutines)
                if (c.owner == (object)this && c.methodName == methodName) c.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Player.coroutines)
                if (c.owner == (object)this) c.done = true;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal int waitFrame;
        internal float waitUntil;
        internal bool done;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    /// <summary>
    /// This is treated like any other yielded value: the coroutine goes on in the next frame's
    /// coroutine pass after Update, not right after FixedUpdate as in Unity.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    // Runs as a nested enumerator: the coroutine waits a frame at a time while keepWaiting is true.
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext() { return keepWaiting; }

        public virtual void Reset() { }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        bool allow = true;

        public bool isDone { get; internal set; }
        /// <summary>
        /// Player.Step sets this to 1 when it performs the load in one go, while Unity's rises
        /// during loading and halts at 0.9 while allowSceneActivation is false.
        /// </summary>
        public float progress { get; internal set; }
        /// <summary>
        /// The priority is stored, but Player.Step never reads it; Unity uses it to order pending
        /// asynchronous operations.
        /// </summary>
        public int priority { get; set; }

        public bool allowSceneActivation
        {
            get { return allow; }
            set { allow = value; }
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }
}
