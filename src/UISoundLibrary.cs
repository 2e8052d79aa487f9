/*
 * Plays interface sounds through statics: Awake stores the last library to wake, and each Play
 * method passes its clip to PlayOneShot on that object's AudioSource. The Play methods need an
 * Awake first and an AudioSource on the same object.
 */
using UnityEngine;

public class UISoundLibrary : MonoBehaviour
{
    private static UISoundLibrary library;
    public AudioClip okay;
    public AudioClip wrong;
    public AudioClip progress;
    public UISoundLibrary()
    {
    }

    private void Awake()
    {
        UISoundLibrary.library = this;
    }

    public static void PlayOkay()
    {
        UISoundLibrary.library.audio.PlayOneShot(UISoundLibrary.library.okay);
    }

    public static void PlayWrong()
    {
        UISoundLibrary.library.audio.PlayOneShot(UISoundLibrary.library.wrong);
    }

    public static void PlayProgress()
    {
        UISoundLibrary.library.audio.PlayOneShot(UISoundLibrary.library.progress);
    }
}
