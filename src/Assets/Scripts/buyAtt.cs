/*
 * Buys one unit of the selected attack entry. Update re-parses its price, attack value and unit
 * count every frame, and buyAttack uses those cached values to spend credits, add attack, count
 * the unit and raise the stored price.
 */
using UnityEngine;
using System;

public class buyAtt : MonoBehaviour
{
    public float multiplier;
    int t_attack;
    int attack_local;
    double price_local;
    int units_local;
    double cost;

    void Update()
    {
        price_local = double.Parse(globVar.Instance.attDisplay[globVar.Instance.attIdx, 2]);
        attack_local = Int32.Parse(globVar.Instance.attDisplay[globVar.Instance.attIdx, 4]);
        units_local = Int32.Parse(globVar.Instance.attDisplay[globVar.Instance.attIdx, 3]);
    }

    public void buyAttack()
    {
        globVar.Instance.credits -= Math.Round(price_local);
        globVar.Instance.t_attack += attack_local;
        globVar.Instance.attDisplay[globVar.Instance.attIdx, 3] = (units_local + 1) + "";
        Debug.Log(globVar.Instance.attDisplay[globVar.Instance.attIdx, 3]);
        // The price grows geometrically: 100 with multiplier 1.15 is stored as 115, and the next
        // purchase stores 132.
        cost = price_local * multiplier;
        globVar.Instance.attDisplay[globVar.Instance.attIdx, 2] = Math.Round(cost) + "";
    }
}
