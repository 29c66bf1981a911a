/*
 * Runs combat against the current target planet in the shared planetDisplay table, whose columns
 * hold name, status, current health, maximum health and a click bonus. A repeating timer subtracts
 * total attack from current health, bombard cuts it by a random fraction, and Update calls
 * planetConquered once health reaches zero. Conquest pays out credits and bombs, shows the result
 * panel, unlocks attack tiers, advances planetIndex and calls requestIstAd on the manager's ads
 * component.
 */
using UnityEngine;
using System;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class combat_control : MonoBehaviour
{
    public GameObject displayPanel;
    public Text tplanetName, tcpt, tbmb, tct, tunlock;
    public GameObject manager;
    string str_unlocked;
    // Start is called before the first frame update
    void Start()
    {
        
        // The first tick also waits damageInv seconds, so no damage lands at start.
        InvokeRepeating("imperator", globVar.Instance.damageInv, globVar.Instance.damageInv);  //invokes function every n seconds
        str_unlocked = "SPECTRE and PHANTOM FIGHTERS";
    }

    // Update is called once per frame
    void Update()
    {
        // Conquest refills health and advances planetIndex, so this fires once per planet.
        if(float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 2]) <= 0){
            planetConquered();
        }
    }

    void imperator(){
        // Health is stored as text, so each tick parses it, subtracts and writes it back; bombard
        // writes whole numbers, which keeps this Int32.Parse valid.
        int planetHealth = Int32.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetIndex,2]);
        planetHealth -= globVar.Instance.t_attack;
        globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 2] = planetHealth + "";
    }

    public void bombard(){
        float planetHealth = float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetIndex,2]);
        // Keeps 55% to 85% of health, e.g. 1000 with Random.value 0.5 becomes 700.
        planetHealth *= 0.85f - (UnityEngine.Random.value * 0.3f);
        globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 2] = (int)planetHealth + "";
        globVar.Instance.numBombs -= 1;
    }

    void planetConquered(){
        // Pays 4 to 10 times the planet's maximum health, e.g. 7 × 200 = 1400 when Random.value is
        // 0.5.
        int creditBonus = (int)((UnityEngine.Random.value * 6 + 4) * float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 3]));
        // Truncates to 1 or 2 bombs, and to 3 only when Random.value is exactly 1.
        int bombBonus = (int)(UnityEngine.Random.value *2 + 1);
        globVar.Instance.clickIncrRate += Int32.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 4]);
        globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 1] = "Liberated";
        globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 2] = globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 3];
        globVar.Instance.credits += creditBonus;
        globVar.Instance.TotalCredits += creditBonus;
        // This runs before the branch below and before planetIndex advances. The panel therefore
        // shows this planet's name and bonuses, together with the str_unlocked text held before
        // this conquest.
        displayCqPlanet(creditBonus, bombBonus);
        globVar.Instance.numBombs += bombBonus;

        if(globVar.Instance.planetIndex == 1){
            globVar.Instance.unlockedAtt[1] = true; //SPECTRE & PHANTOM (k,b)
        }else if(globVar.Instance.planetIndex == 3){
            str_unlocked = "HALCYON and MANTA INTERCEPTORS";
            str_unlocked = "NONE.";
        }else if(globVar.Instance.planetIndex == 4){
            globVar.Instance.unlockedAtt[2] = true;
            str_unlocked = "NONE.";
        }else if(globVar.Instance.planetIndex == 5){
            globVar.Instance.unlockedAtt[2] = true;
            str_unlocked = "LACRIMOSO and LAMENTA DREADNAUGHTS";
        }else if(globVar.Instance.planetIndex == 6){
            globVar.Instance.unlockedAtt[3] = true;
            str_unlocked = "NONE.";
        }else if(globVar.Instance.planetIndex == 7){
            str_unlocked = "APOLLYON and ATROPOS MOTHERSHIPS";
        }else if(globVar.Instance.planetIndex == 8){
            globVar.Instance.unlockedAtt[4] = true;
            str_unlocked = "NONE.";
        }
        else{
            str_unlocked = "NONE.";
        } 

        globVar.Instance.planetIndex += 1;
        manager.GetComponent<ads>().requestIstAd();
    }

    void displayCqPlanet(int creditBonus, int bombBonus){
        displayPanel.SetActive(true); 
        tunlock.text = str_unlocked;
        tcpt.text = globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 4];
        tct.text = "" + creditBonus;
        tbmb.text = "" + bombBonus;
        tplanetName.text = globVar.Instance.planetDisplay[globVar.Instance.planetIndex, 0];
    }
}
