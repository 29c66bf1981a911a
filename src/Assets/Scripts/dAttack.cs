/*
 * Fills the attack detail panel each frame from the selected row of the attack display table, or
 * from row 10 as a placeholder while the attack is locked, and also publishes the description text
 * for other displays.
 */
using UnityEngine;
using UnityEngine.UI;

public class dAttack : MonoBehaviour
{
    public Text dName, dUnits, dPrice, dAttackLv;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Unlock flags are read per pair of rows, so attIdx 4 and 5 both check unlockedAtt[2].
        if(globVar.Instance.unlockedAtt[globVar.Instance.attIdx / 2]){//unlocked
            dName.text = globVar.Instance.attDisplay[globVar.Instance.attIdx, 0];
            globVar.Instance.descriptionText = globVar.Instance.attDisplay[globVar.Instance.attIdx, 1];
            dPrice.text = globVar.Instance.dNum(double.Parse(globVar.Instance.attDisplay[globVar.Instance.attIdx, 2]));
            dUnits.text = globVar.Instance.attDisplay[globVar.Instance.attIdx, 3];
            dAttackLv.text = globVar.Instance.dNum(double.Parse(globVar.Instance.attDisplay[globVar.Instance.attIdx, 4]));
        }else{//locked
            dName.text = globVar.Instance.attDisplay[10, 0];
            globVar.Instance.descriptionText = globVar.Instance.attDisplay[10, 1];
            dPrice.text = "???";
            dUnits.text = globVar.Instance.attDisplay[10, 3];
            dAttackLv.text = globVar.Instance.attDisplay[10, 4];
        }
    }
}
