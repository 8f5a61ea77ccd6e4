// Stand-in for the Unity engine, which cannot run here: only what the scripts and the start call,
// and one frame loop of a fixed 0.02 s for the start to drive. No rendering, sound or hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine;

public enum SendMessageOptions { DontRequireReceiver }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 forward => new Vector3(0, 0, 1);
    public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a, b);
    public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
}

public class Object
{
    public static T Instantiate<T>(T original, Vector3 position, N.Quaternion rotation) where T : Component
    {
        var copy = new GameObject(original.gameObject.name);
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        // Unlike Unity, where copying an inactive object gives an inactive copy, the copy here is
        // always active; its components are shallow member copies, and there are no children.
        foreach (var c in original.gameObject.components.Skip(1))
        {
            var k = (Component)c.MemberwiseClone();
            k.gameObject = copy;
            copy.components.Add(k);
        }
        return (T)copy.components[original.gameObject.components.IndexOf(original)];
    }

    public static void Destroy(GameObject obj, float seconds = 0) => obj.due = Scene.current.time + (decimal)seconds;
}

public class GameObject : Object
{
    public string name;
    public bool active = true;
    internal decimal? due;
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        Scene.current.objects.Add(this);
    }

    public Transform transform => (Transform)components[0];
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => active = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public void SendMessage(string name, object value, SendMessageOptions options = 0)
    {
        foreach (var c in gameObject.components)
        {
            var m = c.GetType().GetMethod(name);
            // Type.GetMethod with only a name finds public methods alone, so private Update or
            // message methods are never called here, unlike Unity; the options argument is
            // ignored.
            m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position;
    public N.Quaternion rotation = N.Quaternion.Identity;
    public Vector3 TransformDirection(Vector3 v) => N.Vector3.Transform(v, rotation);
    public void Translate(Vector3 v) => position = (N.Vector3)position + TransformDirection(v);

    public void LookAt(Transform target)
    {
        var d = (N.Vector3)target.position - position;
        rotation = N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Asin(d.Y / d.Length()), 0);
    }
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Collider : Component
{
    public float radius = 0.5f;
    public bool isTrigger;
}

public class Collision
{
    public Transform transform;
}

public struct RaycastHit
{
    public float distance;
    public Transform transform;
}

public static class Physics
{
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit)
    {
        hit = new RaycastHit { distance = float.PositiveInfinity };
        var d = N.Vector3.Normalize(direction);
        foreach (var c in Scene.current.Colliders())
        {
            var o = (N.Vector3)origin - c.transform.position;
            float b = N.Vector3.Dot(o, d), e = o.LengthSquared() - c.radius * c.radius;
            var t = -b - MathF.Sqrt(b * b - e);
            if (e > 0 && t > 0 && t < hit.distance)
                hit = new RaycastHit { distance = t, transform = c.transform };
        }
        return hit.transform != null;
    }
}

public static class Input
{
    public static string pressed;
    public static bool GetButtonDown(string name) => pressed == name;
    public static bool GetMouseButtonDown(int button) => pressed == "mouse " + button;
}

public class AudioSource : Component
{
    public void Play() => Console.WriteLine(gameObject.name + ": sound played");
}

public class Animation : Component
{
    public void Play(string name) => Console.WriteLine(gameObject.name + ": animation " + name + " played");
}

public class Scene
{
    public static Scene current = new();
    public List<GameObject> objects = new();
    public decimal time;
    HashSet<(Collider, Collider)> touching = new();

    internal List<Collider> Colliders() => objects.Where(o => o.active).SelectMany(o => o.components.OfType<Collider>()).ToList();

    public void Frame()
    {
        time += 0.02m;
        foreach (var o in objects.ToList())
            if (o.active)
                o.transform.SendMessage("Update", null);
        foreach (var r in objects.Where(o => o.active).SelectMany(o => o.components.OfType<Rigidbody>()))
            r.transform.position = (N.Vector3)r.transform.position + (N.Vector3)r.velocity * 0.02f;
        var all = Colliders();
        for (int i = 0; i < all.Count; i++)
            for (int j = i + 1; j < all.Count; j++)
            {
                Collider a = all[i], b = all[j];
                if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius)
                    touching.Remove((a, b));
                else if (touching.Add((a, b)))
                {
                    // Unlike Unity, which sends collision and trigger messages only when a
                    // Rigidbody is involved, any two overlapping active colliders are enough here.
                    Enter(a, b);
                    Enter(b, a);
                }
            }
        objects.RemoveAll(o => o.due <= time);
        Input.pressed = null;
    }

    static void Enter(Collider self, Collider other)
    {
        if (self.isTrigger || other.isTrigger)
            self.SendMessage("OnTriggerEnter", other);
        else
            self.SendMessage("OnCollisionEnter", new Collision { transform = other.transform });
    }
}
