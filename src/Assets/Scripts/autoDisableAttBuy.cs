/*
 * Each frame, enables the buy button for the selected attack and tints its text and icon red or
 * light to show whether that attack can be bought now.
 */
using UnityEngine;
using UnityEngine.UI;

public class autoDisableAttBuy : MonoBehaviour
{
    public Button button;
    public Text text;
    double cost;
    public Image icon;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        cost = double.Parse(globVar.Instance.attDisplay[globVar.Instance.attIdx, 2]);

        // A cost above current credits or a locked entry disables it; for example, cost 500
        // against 499 credits disables it, while an equal amount is allowed.
        if (cost > globVar.Instance.credits || !globVar.Instance.sUnlockedAtt[globVar.Instance.attIdx])
        {
            button.interactable = false;
            text.color = new Color32(200, 61, 61, 255);
            icon.color = new Color32(100, 20, 20, 255);
        }
        else
        {
            button.interactable = true;
            text.color = new Color32(231, 231, 231, 255);
            icon.color = new Color32(255, 255, 255, 255);
        }
    }
}
