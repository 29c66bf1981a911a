using UnityEngine;
using UnityEngine.UI;

public class status_indicator : MonoBehaviour
{
    public Image indicator;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        string status = globVar.Instance.planetDisplay[globVar.Instance.planetIndex,1];
        if (status == "Friendly"){
            indicator.GetComponent<Image>().color = Color.green;
        }
        else if (status == "Home Base"){
            indicator.GetComponent<Image>().color = Color.white;
        }
        else if (status == "Hostile"){
            indicator.GetComponent<Image>().color = Color.red;
        }
    }
}
