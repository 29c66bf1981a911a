/*
 * Each frame, enables or greys out the buy button for the item selected in the shared game state.
 * The decision uses the item's price, the player's credits and whether the item is unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class autoDisableBuyButton : MonoBehaviour
{
    public Button button;
    public Text text;
    public Image icon;

    void Start()
    {

    }

    void Update()
    {
        float cost = float.Parse(globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 1]);

        // The button is disabled when the item costs more than the player's credits, is priced at
        // zero, or is still locked.
        if (cost > globVar.Instance.credits | cost == 0 | !globVar.Instance.unlockedItems[globVar.Instance.itemIndex])
        {
            button.interactable = false;
            text.color = new Color32(100, 30, 30, 255);
            icon.color = new Color32(100, 100, 100, 255);
        }
        else
        {
            button.interactable = true;
            text.color = new Color32(255, 255, 255, 255);
            icon.color = new Color32(200, 200, 200, 200);
        }

    }
}
