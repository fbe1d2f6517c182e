// Stand-ins for Unity's Object, Component, Behaviour and MonoBehaviour.
namespace UnityEngine;

public class Object
{
    public string name;

    public static implicit operator bool(Object value) => value != null;
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
    public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
}

public class MonoBehaviour : Behaviour
{
}
