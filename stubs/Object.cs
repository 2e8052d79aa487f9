// A plain stand-in for the Unity engine: objects, their copies and their activation, with no
// renderer behind them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public Object()
    {
    }

    public string name { get; set; }

    public static implicit operator bool(Object exists)
    {
        return exists != null;
    }

    /// <summary>
    /// Copies a GameObject with its children and their components. Fields of the copies that
    /// referred to an object inside the original refer to its copy; the copy then wakes.
    /// </summary>
    public static Object Instantiate(Object original)
    {
        Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
        // The cast means only a GameObject can be copied here: passing a Component throws
        // InvalidCastException. Unity accepts a component and returns the matching component on a
        // copied object.
        GameObject copy = GameObject.CopyTree((GameObject)original, null, copies);
        copy.name = original.name + "(Clone)";
        foreach (KeyValuePair<Object, Object> pair in copies)
        {
            for (Type type = pair.Key.GetType(); pair.Key is Component && type != typeof(Component) && type != typeof(Transform); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // A field holding an array or list ends up shared by original and copy, and
                    // references inside it keep pointing at the original's objects. Unity's
                    // Instantiate clones serialized arrays and lists and redirects such references
                    // too.
                    field.SetValue(pair.Value, Object.Remap(field.GetValue(pair.Key), copies));
                }
            }
        }
        if (copy.activeInHierarchy)
        {
            copy.Activate();
        }
        return copy;
    }

    private static object Remap(object value, Dictionary<Object, Object> copies)
    {
        Object copy;
        return value is Object && copies.TryGetValue((Object)value, out copy) ? copy : value;
    }
}

public class GameObject : Object
{
    internal static readonly List<GameObject> all = new List<GameObject>();
    private readonly List<Component> components = new List<Component>();
    private bool active = true;
    public GameObject(string name)
    {
        this.name = name;
        this.transform = new Transform();
        this.transform.gameObject = this;
        this.components.Add(this.transform);
        GameObject.all.Add(this);
    }

    public Transform transform { get; private set; }

    public bool activeSelf
    {
        get { return this.active; }
    }

    public bool activeInHierarchy
    {
        get { return this.active && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy); }
    }

    public static GameObject Find(string name)
    {
        for (int i = GameObject.all.Count - 1; i >= 0; i--)
        {
            if (GameObject.all[i].name == name && GameObject.all[i].activeInHierarchy)
            {
                return GameObject.all[i];
            }
        }
        return null;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        this.components.Add(component);
        if (this.activeInHierarchy)
        {
            component.Wake(true);
        }
        return component;
    }

    public T GetComponent<T>() where T : Component
    {
        foreach (Component component in this.components)
        {
            if (component is T)
            {
                return (T)component;
            }
        }
        return null;
    }

    public void SetActive(bool value)
    {
        bool wasActive = this.activeInHierarchy;
        this.active = value;
        if (!wasActive && this.activeInHierarchy)
        {
            this.Activate();
        }
        else if (wasActive && !this.activeInHierarchy)
        {
            this.Activate(false);
        }
    }

    /// <summary>
    /// Calls the method, public or private, on each MonoBehaviour of this object, with the value
    /// when it takes one.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in this.components.ToArray())
        {
            if (component is MonoBehaviour)
            {
                component.Call(methodName, value);
            }
        }
    }

    internal void Activate(bool waking = true)
    {
        foreach (Component component in this.components.ToArray())
        {
            component.Wake(waking);
        }
        foreach (Transform child in this.transform.children.ToArray())
        {
            if (child.gameObject.activeSelf)
            {
                child.gameObject.Activate(waking);
            }
        }
    }

    internal static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
    {
        GameObject copy = new GameObject(original.name);
        copy.active = original.active;
        copy.transform.Attach(parent);
        copy.transform.localPosition = original.transform.localPosition;
        copy.transform.localRotation = original.transform.localRotation;
        copy.transform.localScale = original.transform.localScale;
        copies[original] = copy;
        copies[original.transform] = copy.transform;
        foreach (Component component in original.components)
        {
            if (component != original.transform)
            {
                Component componentCopy = (Component)Activator.CreateInstance(component.GetType());
                componentCopy.gameObject = copy;
                copy.components.Add(componentCopy);
                copies[component] = componentCopy;
            }
        }
        foreach (Transform child in original.transform.children)
        {
            GameObject.CopyTree(child.gameObject, copy.transform, copies);
        }
        return copy;
    }
}
