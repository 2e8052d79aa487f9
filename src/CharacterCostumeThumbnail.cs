/*
 * Highlights the radio sprite whose index matches the title screen's current character id. That
 * sprite eases toward full scale and alpha, the others toward half scale and half alpha, at a
 * deltaTime × 10 rate per frame.
 */
using UnityEngine;

public class CharacterCostumeThumbnail : MonoBehaviour
{
    public SpriteRenderer[] radio;
    public CharacterCostumeThumbnail()
    {
    }

    private void Update()
    {
        // Array index i stands for character id i; an id outside the array matches none, so every
        // sprite dims.
        for (int i = 0; i < this.radio.Length; i++)
        {
            if (TitleScreen.current.currentCharacterId == i)
            {
                this.radio[i].transform.localScale = Vector3.Lerp(this.radio[i].transform.localScale, Vector3.one, Time.deltaTime * 10f);
                this.radio[i].color = Color.Lerp(this.radio[i].color, new Color(255f, 255f, 255f, 1f), Time.deltaTime * 10f);
            }
            else
            {
                this.radio[i].transform.localScale = Vector3.Lerp(this.radio[i].transform.localScale, new Vector3(0.5f, 0.5f, 0.5f), Time.deltaTime * 10f);
                this.radio[i].color = Color.Lerp(this.radio[i].color, new Color(255f, 255f, 255f, 0.5f), Time.deltaTime * 10f);
            }
        }
    }
}
