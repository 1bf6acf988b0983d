// Stand-in for the Unity engine, which cannot run here: only the members that src/ and example/
// call. It renders nothing and has no physics but the one step of Rigidbody.AddForce.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    // Holds the Euler angles that it was made from.
    public struct Quaternion
    {
        public Vector3 euler;

        public static Quaternion Euler(float x, float y, float z) => new Quaternion { euler = new Vector3(x, y, z) };
    }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;

        public Quaternion localRotation { get => rotation; set => rotation = value; }

        // Each angle in 0 <= a < 360, as Unity returns them.
        public Vector3 localEulerAngles => new Vector3(Wrap(rotation.euler.x), Wrap(rotation.euler.y), Wrap(rotation.euler.z));

        static float Wrap(float angle) => (angle % 360 + 360) % 360;
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        public Transform transform = new Transform();
        List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Rigidbody : Component
    {
        // One 0.02 s physics step of the force on a 1 kg body at rest: it moves by force x 0.0004.
        public void AddForce(Vector3 force)
        {
            Vector3 p = transform.position;
            transform.position = new Vector3(p.x + force.x * 0.0004f, p.y + force.y * 0.0004f, p.z + force.z * 0.0004f);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);

        // max is exclusive.
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
