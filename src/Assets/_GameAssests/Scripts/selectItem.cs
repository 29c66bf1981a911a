/*
 * Highlights a UI item slot when its itemIndex number equals globVar's selected item index. When
 * itemSelected is called, that slot becomes the selection.
 */
using UnityEngine;

public class selectItem : MonoBehaviour
{
    Sprite spr_active;
    Sprite spr_inactive;
    // Start is called before the first frame update
    void Start()
    {
        spr_inactive = globVar.Instance.highlightIcons[0];
        spr_active = globVar.Instance.highlightIcons[1];
    }


    void Update()
    {
        // This runs every frame, so only the slot that matches the current selection shows the
        // active sprite.
        if (globVar.Instance.itemIndex == this.gameObject.GetComponent<itemIndex>().itemIndexNum){
            this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spr_active;
        }
        else{
            this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = spr_inactive;
        }
    }

    public void itemSelected(){
        globVar.Instance.itemIndex = this.gameObject.GetComponent<itemIndex>().itemIndexNum;
    }
}
