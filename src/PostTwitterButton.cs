/*
 * Holds a SysTwitter reference only; this class has no behaviour of its own.
 */
using UnityEngine;

public class PostTwitterButton : MonoBehaviour
{
    public SysTwitter twitterSystem;
    public PostTwitterButton()
    {
    }
}
