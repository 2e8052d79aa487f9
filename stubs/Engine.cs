// A plain stand-in for the Unity engine: clocks, keys, saved settings, rendering and sound, with
// no screen or sound device behind them. Whoever runs the frames sets Time and Input.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public static class Time
{
    public static float deltaTime;
    public static float realtimeSinceStartup;
    public static float timeScale = 1f;
}

/// <summary>
/// Only A and D, unlike Unity's KeyCode, which has a member for every key.
/// </summary>
public enum KeyCode
{
    A,
    D
}

public static class Input
{
    public static readonly List<KeyCode> keysDown = new List<KeyCode>();

    public static bool GetKeyDown(KeyCode key)
    {
        return Input.keysDown.Contains(key);
    }
}

public static class PlayerPrefs
{
    /// <summary>
    /// Held in memory for one run, unlike Unity, which stores them on the device so they last
    /// between runs.
    /// </summary>
    private static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

    public static bool HasKey(string key)
    {
        return PlayerPrefs.saved.ContainsKey(key);
    }

    public static int GetInt(string key)
    {
        int value;
        PlayerPrefs.saved.TryGetValue(key, out value);
        return value;
    }

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.saved[key] = value;
    }

    public static void DeleteAll()
    {
        PlayerPrefs.saved.Clear();
    }
}

public static class Debug
{
    public static void Log(object message)
    {
        Console.WriteLine(message);
    }
}

public class HideInInspector : Attribute
{
    public HideInInspector()
    {
    }
}

public class Material : Object
{
    private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
    public Material()
    {
    }

    public Vector2 GetTextureOffset(string propertyName)
    {
        object offset;
        return this.properties.TryGetValue(propertyName, out offset) ? (Vector2)offset : new Vector2();
    }

    public void SetTextureOffset(string propertyName, Vector2 offset)
    {
        this.properties[propertyName] = offset;
    }

    public void SetFloat(string propertyName, float value)
    {
        this.properties[propertyName] = value;
    }
}

public class Renderer : Component
{
    public bool enabled = true;
    /// <summary>
    /// No camera draws here: whoever runs the frames says whether it is on screen.
    /// </summary>
    public bool isVisible = true;
    public Material material = new Material();
    public Renderer()
    {
    }

    public Material[] materials
    {
        // Always one material, the same object as material, unlike Unity, whose materials returns
        // instanced copies of every material on the renderer.
        get { return new Material[] { this.material }; }
    }
}

public class MeshRenderer : Renderer
{
    public MeshRenderer()
    {
    }
}

public class SpriteRenderer : Renderer
{
    public Color color = new Color(1f, 1f, 1f);
    public SpriteRenderer()
    {
    }
}

public class Sprite : Object
{
    public Sprite()
    {
    }
}

public class TextMesh : Component
{
    public string text;
    public TextMesh()
    {
    }
}

public class Animation : Behaviour
{
    public bool isPlaying;
    public Animation()
    {
    }

    /// <summary>
    /// isPlaying stays true from then on, unlike Unity, where it turns false once the animation
    /// ends.
    /// </summary>
    public void Play()
    {
        this.isPlaying = true;
    }
}

public class ParticleSystem : Component
{
    public ParticleSystem()
    {
    }
}

public class Camera : Behaviour
{
    public Camera()
    {
    }

    /// <summary>
    /// The enabled cameras of active objects, the one made last first.
    /// </summary>
    public static Camera[] allCameras
    {
        get
        {
            List<Camera> cameras = new List<Camera>();
            for (int i = GameObject.all.Count - 1; i >= 0; i--)
            {
                Camera camera = GameObject.all[i].GetComponent<Camera>();
                if (camera != null && camera.enabled && GameObject.all[i].activeInHierarchy)
                {
                    cameras.Add(camera);
                }
            }
            return cameras.ToArray();
        }
    }
}

public class AudioClip : Object
{
    public AudioClip()
    {
    }
}

public class AudioSource : Behaviour
{
    /// <summary>
    /// No sound device plays here: the source keeps the clip it was last asked to play.
    /// </summary>
    public AudioClip lastPlayed;
    public AudioSource()
    {
    }

    public void PlayOneShot(AudioClip clip)
    {
        this.lastPlayed = clip;
    }
}

public static class AudioListener
{
    public static bool pause;
}

public enum FogMode
{
    Linear,
    Exponential,
    ExponentialSquared
}

public static class RenderSettings
{
    public static Color ambientLight;
    public static Material skybox;
    public static bool fog;
    public static Color fogColor;
    public static FogMode fogMode;
    public static float fogDensity;
    public static float fogStartDistance;
    public static float fogEndDistance;
}
