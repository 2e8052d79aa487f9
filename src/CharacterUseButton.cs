/*
 * A character-selection button. A pointer click moves the panel to a y of index × 150. Update
 * shows the image only on costume buttons, and only when the title screen reports an alternate
 * costume. ChangeTo jumps straight to a character when costumeId is 0 or more. Otherwise it steps
 * one forward or back through costumes or characters, chosen by costume and nextCharacter.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CharacterUseButton : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
    public bool costume;

    public int costumeId = -1;

    public bool nextCharacter = true;

    public Image image;

    public Text additionalExperience;

    [HideInInspector]
    public int index;

    public RectTransform panel;

    public void OnPointerClick(PointerEventData eventData)
    {
        Vector3 localPosition = this.panel.localPosition;
        // For example, index 3 places the panel at y 450; x and z stay unchanged.
        localPosition.y = this.index * 150;
        this.panel.localPosition = localPosition;
    }

    public virtual void Update()
    {
        // Non-costume buttons never change their image's enabled state here.
        if (!this.costume)
        {
            return;
        }
        this.image.enabled = TitleScreen.current.HasAlternateCostume();
    }

    public virtual void ChangeTo()
    {
        if (this.costumeId >= 0)
        {
            // Choosing the character already shown does nothing and plays no sound.
            if (TitleScreen.current.currentCharacterId != this.costumeId)
            {
                UISoundLibrary.PlayProgress();
                TitleScreen.current.ChangeCharacter(this.costumeId);
            }
        }
        else
        {
            if (this.costume)
            {
                // nextCharacter picks the step direction: +1 when true, -1 when false.
                if (this.nextCharacter)
                {
                    TitleScreen.current.ChangeCharacterCostumeMove(1);
                }
                else
                {
                    TitleScreen.current.ChangeCharacterCostumeMove(-1);
                }
            }
            else
            {
                if (this.nextCharacter)
                {
                    TitleScreen.current.ChangeCharacterMove(1);
                }
                else
                {
                    TitleScreen.current.ChangeCharacterMove(-1);
                }
            }
        }
    }
}
