/*
 * Wires the button so a click sets the header to panelName. Each frame, it activates only the
 * globVar panel at currentPanelIndex among the first five.
 */
using UnityEngine;
using UnityEngine.UI;

public class show_panel : MonoBehaviour
{
    public GameObject panel;
    public Button button;
    public Text headerText;
    public string panelName;
    // Start is called before the first frame update
    void Start()
    {
        button = button.GetComponent<Button>();
        button.onClick.AddListener(switcher);
        // The header reads BUILDING until a click replaces it.
        headerText.text = "BUILDING";

    }

    // Update is called once per frame
    void Update()
    {
        // An index outside 0–4 hides all five panels.
        for (int i = 0; i < 5; i++){
            if (i == globVar.Instance.currentPanelIndex){
                globVar.Instance.panels[i].SetActive(true);
            }
            else{
                globVar.Instance.panels[i].SetActive(false);
            }
        }
    }

    public void switcher(){
        headerText.text = panelName;
    }
}
