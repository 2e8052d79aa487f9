// A plain stand-in for the Unity engine: components and the placement of objects in space.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component : Object
{
    private bool awoken;
    public Component()
    {
    }

    public GameObject gameObject { get; internal set; }

    public Transform transform
    {
        get { return this.gameObject.transform; }
    }

    public Renderer renderer
    {
        get { return this.GetComponent<Renderer>(); }
    }

    public Animation animation
    {
        get { return this.GetComponent<Animation>(); }
    }

    public AudioSource audio
    {
        get { return this.GetComponent<AudioSource>(); }
    }

    public T GetComponent<T>() where T : Component
    {
        return this.gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Runs Awake the first time the object is active, then OnEnable while enabled; or OnDisable.
    /// </summary>
    internal void Wake(bool waking)
    {
        MonoBehaviour behaviour = this as MonoBehaviour;
        if (behaviour == null)
        {
            return;
        }
        if (waking && !this.awoken)
        {
            this.awoken = true;
            this.Call("Awake", null);
        }
        if (behaviour.enabled)
        {
            this.Call(waking ? "OnEnable" : "OnDisable", null);
        }
    }

    internal void Call(string methodName, object value)
    {
        MethodInfo method = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
        {
            method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
        }
    }
}

public class Behaviour : Component
{
    /// <summary>
    /// A plain field here, so setting it runs no OnEnable or OnDisable, unlike Unity, where
    /// enabling or disabling a behaviour calls them.
    /// </summary>
    public bool enabled = true;
    public Behaviour()
    {
    }
}

public class MonoBehaviour : Behaviour
{
    public MonoBehaviour()
    {
    }

    /// <summary>
    /// Empty: no coroutines run in this stub, unlike Unity, where this stops every coroutine the
    /// behaviour started.
    /// </summary>
    public void StopAllCoroutines()
    {
    }
}

public class Transform : Component
{
    internal readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;
    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.identity;
    public Vector3 localScale = Vector3.one;
    public Transform()
    {
    }

    /// <summary>
    /// Setting the parent keeps the world position and rotation.
    /// </summary>
    public Transform parent
    {
        get { return this.parentTransform; }
        set
        {
            Vector3 worldPosition = this.position;
            Quaternion worldRotation = this.rotation;
            this.Attach(value);
            this.position = worldPosition;
            this.rotation = worldRotation;
        }
    }

    public Vector3 position
    {
        get { return this.parentTransform == null ? this.localPosition : this.parentTransform.TransformPoint(this.localPosition); }
        set { this.localPosition = this.parentTransform == null ? value : this.parentTransform.InverseTransformPoint(value); }
    }

    public Quaternion rotation
    {
        get { return this.parentTransform == null ? this.localRotation : this.parentTransform.rotation * this.localRotation; }
        set { this.localRotation = this.parentTransform == null ? value : Quaternion.Inverse(this.parentTransform.rotation) * value; }
    }

    public Vector3 InverseTransformPoint(Vector3 position)
    {
        Vector3 local = this.parentTransform == null ? position : this.parentTransform.InverseTransformPoint(position);
        local = Quaternion.Inverse(this.localRotation) * (local - this.localPosition);
        return new Vector3(local.x / this.localScale.x, local.y / this.localScale.y, local.z / this.localScale.z);
    }

    /// <summary>
    /// Internal here, while Unity's TransformPoint is public.
    /// </summary>
    internal Vector3 TransformPoint(Vector3 position)
    {
        Vector3 local = this.localPosition + this.localRotation * new Vector3(position.x * this.localScale.x, position.y * this.localScale.y, position.z * this.localScale.z);
        return this.parentTransform == null ? local : this.parentTransform.TransformPoint(local);
    }

    internal void Attach(Transform newParent)
    {
        if (this.parentTransform != null)
        {
            this.parentTransform.children.Remove(this);
        }
        this.parentTransform = newParent;
        if (newParent != null)
        {
            newParent.children.Add(this);
        }
    }
}

public class RectTransform : Transform
{
    public RectTransform()
    {
    }
}
