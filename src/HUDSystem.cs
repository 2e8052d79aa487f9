/*
 * StartPauseScreen shows the pause screen and stops the game clock by zeroing timeScale.
 */
using UnityEngine;

public class HUDSystem : MonoBehaviour
{
    public GameObject pauseScreen;
    public HUDSystem()
    {
    }

    public void StartPauseScreen()
    {
        this.pauseScreen.SetActive(true);
        Time.timeScale = 0f;
    }
}
