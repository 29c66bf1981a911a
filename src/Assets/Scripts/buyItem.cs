/*
 * Buys one unit of the selected item: Update copies its count, cost and per-unit auto rate from
 * the item display table each frame, and clickBuyItem changes those copies and then writes them
 * back.
 */
using System;
using UnityEngine;

public class buyItem : MonoBehaviour
{
    int numUnits;
    double cost;
    double autoIncrL, autoIncrG, numCredits;

    void Update()
    {
        autoIncrG = globVar.Instance.autoIncrRate;
        numCredits = globVar.Instance.credits;
        numUnits = Int32.Parse(globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 2]);
        cost = double.Parse(globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 1]);
        autoIncrL = double.Parse(globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 4]);
    }

    public void clickBuyItem()
    {
        numUnits += 1;
        numCredits -= cost;
        // Each purchase raises the price by the same factor; with a multiplier of 1.15, cost 100
        // becomes 115.
        cost *= globVar.Instance.multiplier;
        autoIncrG += autoIncrL;
        writeToGlobal();
    }

    void writeToGlobal()
    {
        globVar.Instance.credits = numCredits;
        globVar.Instance.autoIncrRate = autoIncrG;
        globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 1] = cost + "";
        globVar.Instance.itemDisplay[globVar.Instance.itemIndex, 2] = numUnits + "";
    }
}
