/*
 * Serializable record of a player's progress: credit totals and rates, counters and indices,
 * unlock flags, fixed-size string arrays and the state of the three shipment goals. It has no
 * behaviour. [Serializable] lets Unity and .NET serializers persist its public fields.
 */
using System;
using UnityEngine;

[Serializable]
internal class PlayerData
{

    public double credits;
    public double TotalCredits;
    public int t_attack;
    public double autoIncrRate;
    public int clickIncrRate;
    public int totalLocks;
    public int numBombs; 
    public int rchIndex;
    public int planetIndex;
    public bool[] unlockedAtt;
    public bool[] unlockedItems;
    public bool[] sUnlockedAtt;
    /// <summary>
    /// The 21-entry arrays match the 21 item rows that shipments loops over. The other string
    /// arrays are pre-sized to 6 and 10 entries.
    /// </summary>
    public string[] ibw = new string[21];
    public string[] iuw = new string[21];
    public string[] rsw = new string[6];
    public string[] psw = new string[10];
    public string[] pcw = new string[10];
    public string[] apw = new string[10];
    public string[] auw = new string[10];
    /// <summary>
    /// The fields below share their names with the shipment state that shipments keeps on globVar.
    /// </summary>
    public int bShipmentIdx;
    public double funds;
    public int bMaxIdx;
    public int bIdx;
    public int lastBIdx;
    public int bIdxQc;
    public int bIdxQ;
    public double bReward;
    public int bNumOfItemsCurrent;
    public int cReward;
    public int ccAp;
    public int cgAp;
    public bool bShipmentChecked;
    public bool rShipmentChecked;
    public bool cShipmentChecked;
    public double currRsePts;
    public double nextRsePts;
    public int rReward;
    public int currRseLevel;

}
