using UnityEngine;

public class AwardCamera : MonoBehaviour
{
    public GameObject[] dioramas;
    public int price = 500;
    public AwardCamera()
    {
    }

    /// <summary>
    /// Buys the first diorama not yet bought, saved as DIORAMA_ plus its index, for price rubies.
    /// With too few rubies, or none left to buy, only the wrong sound plays.
    /// </summary>
    public void BuyDiorama()
    {
        for (int i = 0; i < this.dioramas.Length; i++)
        {
            if (!PlayerPrefs.HasKey("DIORAMA_" + i))
            {
                if (ScoreTable.Spend(CurrencyType.Ruby, this.price))
                {
                    this.dioramas[i].SetActive(true);
                    PlayerPrefs.SetInt("DIORAMA_" + i, 1);
                    UISoundLibrary.PlayOkay();
                    return;
                }
                break;
            }
        }
        UISoundLibrary.PlayWrong();
    }
}
