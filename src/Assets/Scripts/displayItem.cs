/*
 * Each frame, shows the name, owned units, rounded price and per-unit rate for the selected item
 * from the item display table, and masks every field with question marks while it is locked.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class displayItem : MonoBehaviour
{
    public Text nameBox, unitBox, buyPriceBox, incrBox;
    string displayCost;

    void Update()
    {
        if(globVar.Instance.unlockedItems[globVar.Instance.itemIndex]){
            // The cost is rounded to a whole number before formatting, since buying multiplies it
            // and can leave fractions.
            displayCost = globVar.Instance.dNum(Math.Round(double.Parse(globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 1])));
            nameBox.text = globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 0];
            incrBox.text = globVar.Instance.dNum(double.Parse(globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 4]));
            unitBox.text = globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 2];
            buyPriceBox.text = displayCost;
        }else{
            nameBox.text = "???";
            incrBox.text = "???";
            unitBox.text = "?";
            buyPriceBox.text = "???";
        }
    }
}
