/*
 * Each frame, fills the build, combat and planet description boxes from the current item, attack
 * and viewed planet rows, and shows UNKNOWN for a locked item or attack.
 */
using UnityEngine;
using UnityEngine.UI;

public class description_box_display : MonoBehaviour
{
    public Text dbox_build;
    public Text dbox_combat;
    public Text dbox_planet;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Each attack unlock flag covers two rows, hence attIdx / 2, while items use one flag per
        // row.
        if(globVar.Instance.unlockedAtt[globVar.Instance.attIdx / 2])
        {
            dbox_combat.text = globVar.Instance.attDisplay[globVar.Instance.attIdx, 1];
        }else{
            dbox_combat.text = "UNKNOWN";
        }

        if(globVar.Instance.unlockedItems[globVar.Instance.itemIndex]){
            dbox_build.text = globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 3];
        }else{
            dbox_build.text = "UNKNOWN";
        }

        dbox_planet.text = globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 5];
    }
}
