using UnityEngine;

public class selected_battle : MonoBehaviour
{
    public int selfcombatIdx;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (globVar.Instance.attIdx == selfcombatIdx){
            this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = globVar.Instance.highlightIcons[1];
        }
        else{
            this.gameObject.GetComponent<UnityEngine.UI.Image>().sprite = globVar.Instance.highlightIcons[0];
        }
    }

    public void setIdx(){
        globVar.Instance.attIdx = selfcombatIdx;
    }
}
