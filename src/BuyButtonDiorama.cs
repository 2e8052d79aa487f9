/*
 * Button handler that passes a diorama purchase press to the assigned award camera.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyButtonDiorama : MonoBehaviour
{
    public AwardCamera awardCamera;
    public Text currencyText;
    public Transform buttonParent;
    public BuyButtonDiorama()
    {
    }

    public void BuyDioramaButtonPressed()
    {
        this.awardCamera.BuyDiorama();
    }
}
