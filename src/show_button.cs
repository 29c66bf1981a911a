using UnityEngine;
using UnityEngine.UI;

public class show_button : MonoBehaviour
{
    public GameObject buttonSlave;
    public Button button;
    // Start is called before the first frame update
    void Start()
    {
        button = button.GetComponent<Button>();
        button.onClick.AddListener(switcher);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void switcher(){
        if (buttonSlave.activeSelf){
            buttonSlave.SetActive(false);
        }
        else{
            buttonSlave.SetActive(true);
        }
    }
}
