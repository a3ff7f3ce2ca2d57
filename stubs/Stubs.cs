// Plain stand-ins for Unity, BepInEx, the game's FistVR types and OtherLoader, which can't be had here:
// only the members that the mod and its start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 one => new Vector3(1, 1, 1);
        /// <summary>
        /// A zero-length vector gives NaN components here, unlike Unity, which returns the zero
        /// vector.
        /// </summary>
        public Vector3 normalized => this * (1 / MathF.Sqrt(Dot(this, this)));
        public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(MathF.Pow(a.x - b.x, 2) + MathF.Pow(a.y - b.y, 2) + MathF.Pow(a.z - b.z, 2));
    }

    public struct Quaternion
    {
        public Vector3 euler;
        public static Quaternion identity => default;
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    }

    // No parents, so local is world. Degrees: x the pitch (+ looks down), y the yaw from +z toward +x.
    public class Transform
    {
        const float Deg = MathF.PI / 180;
        public Vector3 position, localEulerAngles, localScale = Vector3.one;
        public Quaternion rotation { set => localEulerAngles = value.euler; }
        public Vector3 forward => Forward(localEulerAngles.x * Deg, localEulerAngles.y * Deg);
        static Vector3 Forward(float x, float y) => new Vector3(MathF.Sin(y) * MathF.Cos(x), -MathF.Sin(x), MathF.Cos(y) * MathF.Cos(x));

        public void LookAt(Vector3 target)
        {
            float dx = target.x - position.x, dy = target.y - position.y, dz = target.z - position.z;
            localEulerAngles = new Vector3(-MathF.Atan2(dy, MathF.Sqrt(dx * dx + dz * dz)) / Deg, MathF.Atan2(dx, dz) / Deg, 0);
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class CanvasGroup : MonoBehaviour { public float alpha = 1; }

    public class PropertyAttribute : Attribute { }

    public class GameObject
    {
        public Transform transform = new();
        internal List<MonoBehaviour> components = new();

        /// <summary>
        /// Runs Awake and OnEnable at once but never Start, unlike Unity, which calls Start before
        /// the component's first update.
        /// </summary>
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake");
            Call(component, "OnEnable");
            return component;
        }

        public void SendMessage(string methodName) => components.ForEach(component => Call(component, methodName));

        static void Call(object component, string methodName) => component.GetType()
            .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// Keeps none of its arguments, unlike BepInEx, which exposes them as the plugin's GUID,
        /// name and version.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected Logging.ManualLogSource Logger { get; } = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { }
}

namespace HarmonyLib
{
    // HarmonyX's static CreateAndPatchAll(Assembly, id), which Lib.Harmony lacks.
    public static class HarmonyExtensions
    {
        extension(Harmony)
        {
            public static void CreateAndPatchAll(Assembly assembly, string id) => new Harmony(id).PatchAll(assembly);
        }
    }
}

namespace FistVR
{
    public class FVRPlayerBody { public UnityEngine.Transform Head; }

    public static class GM { public static FVRPlayerBody CurrentPlayerBody = new(); }
}

namespace OtherLoader
{
    public class OtherLoader
    {
        public static string[] LastDirectLoad;

        /// <summary>
        /// Only records its arguments, unlike OtherLoader, which registers the folder for loading.
        /// </summary>
        public static void RegisterDirectLoad(string folderPath, string guid, string dependancy, string loadFirst,
            string loadAny, string loadLast) => LastDirectLoad = [folderPath, guid, dependancy, loadFirst, loadAny, loadLast];
    }
}
