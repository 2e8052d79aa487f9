/*
 * Pauses audio and the game when an Android call-state callback arrives. Start registers this
 * object's name and the OnCallStateChange method with a Java bridge class as the callback target.
 * States "1" and "2" mute audio through the same path as an application pause and open the pause
 * screen. State "0" restores audio. The mute state saved at the first pause lets a resume put back
 * whatever audio pause was set before.
 */
using UnityEngine;

public class CallStateManager : MonoBehaviour
{
    public static CallStateManager manager;
    private bool IsMute;
    private bool IsPaused;
    private AndroidJavaObject bridge;
    public CallStateManager()
    {
        // Each construction overwrites the static manager with this instance.
        CallStateManager.manager = this;
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            // Only the first pause of a run saves the audio state. A second pause, such as a call
            // arriving while already paused, would otherwise record the forced mute as the state
            // to restore.
            if (!this.IsPaused)
            {
                this.IsMute = AudioListener.pause;
            }
            AudioListener.pause = true;
        }
        else if (this.IsPaused)
        {
            // Resume restores the saved state only if a pause was recorded; a resume while not
            // paused leaves audio as it is.
            AudioListener.pause = this.IsMute;
        }
        this.IsPaused = pauseStatus;
    }

    private void Start()
    {
        // Attaches the thread to the JVM before any Java call is made.
        AndroidJNI.AttachCurrentThread();
        this.bridge = new AndroidJavaClass("com.melvifen.ninjaproject.CallStatusBridge");
        // The callback target is given as two strings, this GameObject's name and the method name.
        this.bridge.CallStatic("setCallBack", new object[]
        {
            base.gameObject.name, 
            "OnCallStateChange"
        });
    }

    public void OnCallStateChange(string state)
    {
        // Null and unrecognised state strings are ignored.
        if (state != null)
        {
            if (state != "1")
            {
                if (state != "2")
                {
                    if (state == "0")
                    {
                        Debug.Log("CALL STATE IS : 0");
                        this.OnApplicationPause(false);
                    }
                }
                else
                {
                    Debug.Log("CALL STATE IS : 2");
                    this.OnApplicationPause(true);
                    // The pause screen opens only while a current hero exists; audio is muted
                    // either way.
                    if (RunnerHero.current)
                    {
                        RunnerHero.current.hudSystem.StartPauseScreen();
                    }
                }
            }
            else
            {
                Debug.Log("CALL STATE IS : 1");
                this.OnApplicationPause(true);
                if (RunnerHero.current)
                {
                    RunnerHero.current.hudSystem.StartPauseScreen();
                }
            }
        }
    }

    public int CheckCallStatus()
    {
        // Asks the bridge for the current status as an int; Start must have created the bridge
        // first.
        return this.bridge.CallStatic<int>("getCallStatus", new object[0]);
    }
}
