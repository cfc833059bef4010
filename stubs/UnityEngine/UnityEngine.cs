// Stand-in for the Unity engine, its host: not the engine, only what src/ and the console host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Mesh { }
    public class Material { }

    public class Transform { public Vector3 position; }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MeshFilter : Component { public Mesh mesh; }

    public class MeshRenderer : Component { public Material material; }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Time.Resume(routine);
    }

    public class GameObject
    {
        readonly List<Component> components = new();
        public Transform transform { get; } = new();
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // Unlike Unity, which calls Awake (and OnEnable on an active object) when a component
            // is added, this stub calls no callback here.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>Calls that method, public or not, on each component.</summary>
        public void SendMessage(string methodName)
        {
            // Unlike Unity, this stub also reaches components of inactive objects and stays silent
            // when no component has the method, where Unity's default logs an error.
            foreach (var component in components.ToList())
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        }
    }

    public record struct Vector3(float x, float y, float z)
    {
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color green => new(0f, 1f, 0f, 1f);
        public static Color red => new(1f, 0f, 0f, 1f);
        public static Color blue => new(0f, 0f, 1f, 1f);
        public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
    }

    /// <summary>Stands for the Scene view's renderer: prints one line a cube.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static void DrawCube(Vector3 center, Vector3 size) => Console.WriteLine($"cube {color} at {center} size {size}");
    }

    /// <summary>Keeps its ints in PlayerPrefs.txt, one key=value a line.</summary>
    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";
        static Dictionary<string, int> ints;

        static Dictionary<string, int> Ints => ints ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
            : new();

        public static int GetInt(string key, int defaultValue) => Ints.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            Ints[key] = value;
            // Writes the file on every call, where Unity keeps prefs in platform storage and
            // writes them on Save or on quit.
            File.WriteAllLines(path, Ints.Select(pair => $"{pair.Key}={pair.Value}"));
        }
    }

    public static class Random
    {
        static readonly System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public class WaitForSeconds(float seconds)
    {
        internal readonly float seconds = seconds;
    }

    public static class Time
    {
        static float now;
        static readonly List<(float at, IEnumerator routine)> waiting = new();

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((now + ((routine.Current as WaitForSeconds)?.seconds ?? 0f), routine));
        }

        /// <summary>Resumes each waiting coroutine, in order, at every wait that ends within those seconds.</summary>
        public static void Advance(float seconds)
        {
            float end = now + seconds;
            while (waiting.OrderBy(wait => wait.at).FirstOrDefault(wait => wait.at <= end) is { routine: not null } next)
            {
                waiting.Remove(next);
                now = next.at;
                Resume(next.routine);
            }
            now = end;
        }
    }
}
