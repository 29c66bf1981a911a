using UnityEngine;
using UnityEngine.UI;

public class researchUnlockHighlighting : MonoBehaviour
{
    public int researchIndex;
    public Image borderBox;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (globVar.Instance.rchDisplay[researchIndex, 2] != "true"){
            borderBox.GetComponent<Image>().color = new Color32(159, 255, 85, 230);
        }
        else {
            borderBox.GetComponent<Image>().color = new Color32(255, 180, 000, 250);
        }
    }
}
