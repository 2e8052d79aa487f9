// A plain stand-in for the game's Java class on the phone that reports the phone's call state
// ("0" idle, "1" ringing, "2" in a call). No phone runs here: the host sets the state.
using UnityEngine;

namespace com.melvifen.ninjaproject;

public static class CallStatusBridge
{
    private static string callbackObject;
    private static string callbackMethod;
    private static string callState = "0";

    public static void setCallBack(string objectName, string methodName)
    {
        CallStatusBridge.callbackObject = objectName;
        CallStatusBridge.callbackMethod = methodName;
    }

    public static int getCallStatus()
    {
        return int.Parse(CallStatusBridge.callState);
    }

    /// <summary>
    /// The host's call: the phone's call state changes and is sent to the registered object.
    /// </summary>
    public static void SetCallState(string state)
    {
        CallStatusBridge.callState = state;
        GameObject receiver = GameObject.Find(CallStatusBridge.callbackObject);
        if (receiver != null)
        {
            receiver.SendMessage(CallStatusBridge.callbackMethod, state);
        }
    }
}
