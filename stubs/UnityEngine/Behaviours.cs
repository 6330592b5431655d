// Stand-in for the engine's Behaviour, MonoBehaviour, Renderer and SpriteRenderer components.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this sends no OnEnable or OnDisable message, unlike Unity. It only decides
        /// whether Engine sends Start and the per-frame messages.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine) { return Coroutines.Start(this, routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartByName(methodName, false, null); }

        public Coroutine StartCoroutine(string methodName, object value) { return StartByName(methodName, true, value); }

        Coroutine StartByName(string methodName, bool hasValue, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, hasValue ? 1 : 0);
            if (m == null && hasValue) m = Engine.FindMethod(GetType(), methodName, 0);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] args = m.GetParameters().Length == 1 ? new[] { value } : new object[0];
            IEnumerator routine;
            try { routine = (IEnumerator)m.Invoke(this, args); }
            catch (TargetInvocationException e) { Engine.Report(e.InnerException); return null; }
            return Coroutines.Start(this, routine, methodName);
        }

        public void StopCoroutine(string methodName) { Coroutines.Stop(this, methodName); }

        public void StopCoroutine(Coroutine routine) { if (routine != null) Coroutines.Finish(routine); }

        internal override void CopyFrom(Component original, Func<object, object> remap)
        {
            enabled = ((Behaviour)original).enabled;
            Cloner.CopyFields(original, this, remap);
        }
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// The getter returns the stored reference. Unity's material getter makes a copy of a
        /// shared material for this renderer on first access.
        /// </summary>
        public Material material { get; set; }

        internal override void CopyFrom(Component original, Func<object, object> remap)
        {
            var r = (Renderer)original;
            enabled = r.enabled;
            material = r.material;
        }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }

        internal override void CopyFrom(Component original, Func<object, object> remap)
        {
            base.CopyFrom(original, remap);
            var r = (SpriteRenderer)original;
            sprite = r.sprite;
            color = r.color;
            flipX = r.flipX;
            flipY = r.flipY;
        }
    }
}
