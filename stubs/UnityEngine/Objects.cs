// A stand-in for the Unity engine, not the engine: objects, components and transforms.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
  public class Object
  {
    internal bool destroyed;

    public string name;

    // Unity destroys at the end of the frame; the stand-in does it at once.
    public static void Destroy(GameObject gameObject)
    {
      DestroyImmediate(gameObject);
    }

    public static void DestroyImmediate(GameObject gameObject)
    {
      if (gameObject.destroyed)
        return;

      gameObject.destroyed = true;

      GameObject.all.Remove(gameObject);

      // Components get no OnDestroy call here, unlike Unity, which calls it on each script being
      // destroyed.
      foreach (Component component in gameObject.components)
        component.destroyed = true;

      foreach (GameObject child in GameObject.all.ToArray())
      {
        if (child.transform.parent == gameObject.transform)
          DestroyImmediate(child);
      }
    }

    public static void DontDestroyOnLoad(GameObject gameObject)
    {
      gameObject.kept = true;
    }

    public static bool operator ==(Object a, Object b)
    {
      bool aNull = (object)a == null || a.destroyed;

      bool bNull = (object)b == null || b.destroyed;

      return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b)
    {
      return !(a == b);
    }

    public override bool Equals(object other)
    {
      return other is Object && this == (Object)other;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }

  public enum PrimitiveType { Cube, Quad }

  public class GameObject : Object
  {
    internal static List<GameObject> all = new List<GameObject>();

    private static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

    internal List<Component> components = new List<Component>();

    internal bool kept;

    public readonly Transform transform;

    public bool activeSelf = true;

    public GameObject()
    {
      // The transform is not put in the components list, so GetComponent<Transform> gives null
      // here, unlike Unity, where every object has one.
      transform = new Transform();

      transform.gameObject = this;

      all.Add(this);
    }

    public static GameObject CreatePrimitive(PrimitiveType type)
    {
      GameObject primitive = new GameObject();

      primitive.name = type.ToString();

      primitive.AddComponent<MeshRenderer>();

      return primitive;
    }

    public T AddComponent<T>() where T : Component, new()
    {
      T component = new T();

      component.gameObject = this;

      components.Add(component);

      Send(component, "Awake");

      return component;
    }

    internal T GetComponent<T>() where T : Component
    {
      foreach (Component component in components)
      {
        if (component is T)
          return (T)component;
      }

      return null;
    }

    public Renderer renderer
    {
      get { return GetComponent<Renderer>(); }
    }

    public void SetActive(bool value)
    {
      // Only the flag changes here: no OnEnable or OnDisable is sent, unlike Unity.
      activeSelf = value;
    }

    internal bool activeInHierarchy
    {
      get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    // Calls a message as Unity does: the most derived method of that name, whatever its access.
    internal static void Send(Component component, string message)
    {
      string key = component.GetType().FullName + "." + message;

      MethodInfo method;

      if (!messages.TryGetValue(key, out method))
      {
        for (Type type = component.GetType(); method == null && type != null; type = type.BaseType)
          method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);

        messages[key] = method;
      }

      if (method != null)
        method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
  }

  public class Component : Object
  {
    public GameObject gameObject;

    public string tag;

    public Transform transform
    {
      get { return gameObject.transform; }
    }

    public Renderer renderer
    {
      get { return gameObject.renderer; }
    }

    public Camera camera
    {
      get { return gameObject.GetComponent<Camera>(); }
    }
  }

  public class MonoBehaviour : Component
  {
  }

  public class Transform : Component
  {
    public Transform parent;

    public Vector3 localPosition;

    public Vector3 localScale = new Vector3(1, 1, 1);

    public Vector3 position
    {
      // Parent scale and rotation are ignored here, unlike Unity, where both change the world
      // position.
      get { return parent == null ? localPosition : parent.position + localPosition; }

      set { localPosition = parent == null ? value : value - parent.position; }
    }
  }
}
