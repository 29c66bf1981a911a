/*
 * Refreshes the planet info view every frame for planetViewingIndex, which can differ from the
 * planet under attack. It shows name, status, health percentage, bomb count and a health bar from
 * the shared planetDisplay table. It then sets whether bombing is allowed and colours that
 * planet's map indicator by status.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class dPlanet : MonoBehaviour
{
    public Text t_name, t_status, t_def,t_nbombs;
    public Image hpBar;
    public Button bombard;
    public Image[] indicator;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        int phealth = Int32.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex,2]);
        int pmax = Int32.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex,3]);
        t_name.text = globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 0];
        t_status.text = globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 1];
        // The percentage is truncated, e.g. 350 of 1000 shows 35%.
        t_def.text = ""+(int)(
            100*(float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 2]) / 
            float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 3]))
            )+"%";

        t_nbombs.text = "x "+(globVar.Instance.numBombs);

        // Multiplying by 1f forces float division; integer division would give 0 until health is
        // full.
        hpBar.fillAmount = (1f*phealth)/pmax;

        checkBDisabled();
        setIndicatorCol();
    }

    void checkBDisabled(){
        // Bombing needs at least one bomb and a planet still marked Hostile.
        if(globVar.Instance.numBombs > 0 &&
            globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 1] == "Hostile"){
                bombard.interactable = true;
            }else{
                bombard.interactable = false;
            }
    }

    void setIndicatorCol(){
        string status = globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 1];
        // The health ratio sets brightness: full health gives red 255 and alpha 255, while half
        // health gives red 127 and alpha 205.
        byte red = (byte)(float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 2])
            /float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 3])*255);

        byte alpha = (byte)(float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 2])
            /float.Parse(globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 3])*100+155);
        // The statuses are distinct strings, so at most one branch applies; any other status
        // leaves the colour unchanged.
        if(status == "Home Base"){
            indicator[globVar.Instance.planetViewingIndex].color = new Color32(255, 204, 0, 255);
        }if(status == "Friendly" || status == "Liberated"){
            indicator[globVar.Instance.planetViewingIndex].color = new Color32(102, 204, 255, 255);
        }if(status == "Hostile"){
            indicator[globVar.Instance.planetViewingIndex].color = new Color32(red, 0, 0, alpha);
        }
    }
}
