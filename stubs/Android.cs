// A plain stand-in for the Unity engine's Android bridge: no phone or Java VM runs here, so a
// Java class is looked up by its full name among the classes of this folder.
using System;
using System.Reflection;

namespace UnityEngine;

public static class AndroidJNI
{
    public static int AttachCurrentThread()
    {
        return 0;
    }
}

public class AndroidJavaObject
{
    private readonly Type javaClass;
    public AndroidJavaObject(string className)
    {
        this.javaClass = typeof(AndroidJavaObject).Assembly.GetType(className, true);
    }

    public void CallStatic(string methodName, params object[] args)
    {
        this.CallStatic<object>(methodName, args);
    }

    public T CallStatic<T>(string methodName, params object[] args)
    {
        return (T)this.javaClass.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static).Invoke(null, args);
    }
}

public class AndroidJavaClass : AndroidJavaObject
{
    public AndroidJavaClass(string className) : base(className)
    {
    }
}
