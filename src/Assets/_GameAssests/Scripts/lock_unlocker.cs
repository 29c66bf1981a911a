/*
 * Each frame, sets this object's Image either to the full-colour icon or to a dimmed locked icon
 * for itemIdx, based on whether research level reqRchLVL is marked "true" in globVar's research
 * table. On the first unlock, it records the item as unlocked and lowers the shared lock count
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class lock_unlocker : MonoBehaviour
{
    public int reqRchLVL = 0;
    public int itemIdx = 0;
    bool unlocked = false;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (reqRchLVL == 0){
            this.gameObject.GetComponent<Image>().sprite = globVar.Instance.icons[itemIdx];
            this.gameObject.GetComponent<Image>().color = new Color32(255,255,255,255);
        }
        if (reqRchLVL > 0){
            // Level N reads row N-1, column 2, so level 1 checks row 0.
            if (globVar.Instance.rchDisplay[reqRchLVL-1, 2] != "true"){
                this.gameObject.GetComponent<Image>().sprite = globVar.Instance.itemLockedIcons[itemIdx];
                this.gameObject.GetComponent<Image>().color = new Color32(50, 50, 50, 255);
            }
            else{
                this.gameObject.GetComponent<Image>().sprite = globVar.Instance.icons[itemIdx];
                this.gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                globVar.Instance.unlockedItems[itemIdx] = true;
                if (unlocked == false){
                    globVar.Instance.totalLocks -= 1;
                    unlocked = true;
                }
            }
        }

    }
}
