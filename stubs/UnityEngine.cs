// Stand-in for the Unity engine, which is not rebuilt here: only the members that this project's
// code and its example call, each doing its plain work.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 right => new Vector3(1, 0);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    public static class Input
    {
        // Set by the host each frame; an axis not set reads 0.
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>
        /// An unset axis reads 0 here, unlike Unity, which throws for an axis not defined in its
        /// input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static float GetAxisRaw(string axisName) => Math.Sign(GetAxis(axisName));
    }

    public class GameObject
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public GameObject() { transform = AddComponent<Transform>(); }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A method that no component has is skipped silently, unlike Unity, which by default logs
        /// an error when no receiver is found.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class Transform : Component
    {
        Vector3 angles;
        List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);

        // Read back within 0 to 360, as the engine gives them.
        public Vector3 localEulerAngles
        {
            get => angles;
            set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float angle) => (angle % 360 + 360) % 360;

        public void Rotate(Vector3 eulers) => localEulerAngles = new Vector3(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z);
        public Transform GetChild(int index) => children[index];
        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Coroutine
    {
        internal IEnumerator routine;
    }

    public class WaitForEndOfFrame { }

    public class MonoBehaviour : Component
    {
        static List<IEnumerator> waiting = new List<IEnumerator>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add(routine);
            return new Coroutine { routine = routine };
        }

        public void StopCoroutine(Coroutine coroutine) => waiting.Remove(coroutine.routine);

        // Called by the host at the end of each frame: resumes each waiting routine once.
        public static void EndOfFrame()
        {
            // Every routine resumes here whatever it yielded, while Unity resumes a null yield
            // after the next Update.
            foreach (IEnumerator routine in waiting.ToArray())
                if (!routine.MoveNext()) waiting.Remove(routine);
        }
    }
}
