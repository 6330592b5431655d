// Stand-in for the engine's coroutines and yield instructions (WaitForSeconds, Coroutine,
// AsyncOperation and the load requests, which are always complete here).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int waitFrames;
        internal Coroutine waitFor;
        internal int lastStepFrame;
    }

    /// <summary>Loads are done at once here, so every operation is complete.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
        /// <summary>
        /// Setting this to false changes nothing here. In Unity it holds a scene load at progress
        /// 0.9, with isDone false, until it is set back to true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public sealed class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public sealed class AssetBundleRequest : ResourceRequest
    {
        public Object[] allAssets { get; internal set; }
    }

    /// <summary>
    /// Runs the coroutines: the first step at once in StartCoroutine, later steps once a frame after
    /// Update. null or an unknown value waits a frame, WaitForSeconds ceil(s*60) frames, a Coroutine
    /// until it ends, an IEnumerator runs nested, an AsyncOperation (already done) waits a frame.
    /// </summary>
    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static void Clear() { running.Clear(); }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, methodName = methodName };
            co.stack.Push(routine);
            running.Add(co);
            Run(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in running.ToArray())
                if (co.owner == (object)owner && (methodName == null || co.methodName == methodName)) Finish(co);
        }

        internal static void Finish(Coroutine co)
        {
            if (co.done) return;
            co.done = true;
            running.Remove(co);
            foreach (Coroutine waiter in running.ToArray())
                if (waiter.waitFor == co && !waiter.done) Resume(waiter);
        }

        internal static void StepAll()
        {
            foreach (Coroutine co in running.ToArray())
                if (!co.done && co.lastStepFrame != Time.frameCount) Resume(co);
        }

        static void Resume(Coroutine co)
        {
            co.lastStepFrame = Time.frameCount;
            if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { Finish(co); return; }
            if (co.waitFrames > 0 && --co.waitFrames > 0) return;
            if (co.waitFor != null && !co.waitFor.done) return;
            co.waitFor = null;
            Run(co);
        }

        static void Run(Coroutine co)
        {
            co.lastStepFrame = Time.frameCount;
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Engine.Report(e); Finish(co); return; }
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) Finish(co);
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is Coroutine other)
                {
                    if (other.done) continue;
                    co.waitFor = other;
                    return;
                }
                // The wait counts frames at a fixed 60 per second, unlike Unity, which waits until
                // that much scaled game time has passed.
                if (y is WaitForSeconds w) co.waitFrames = Math.Max(1, (int)Math.Ceiling(Math.Round(w.seconds * 60.0, 3)));
                return;
            }
        }
    }
}
