/*
 * Each frame, shows the unlocked sprite in full colour when tier is unlocked in globVar, and a
 * dimmed silhouette otherwise. It mirrors that state into sUnlockedAtt at index.
 */
using UnityEngine;
using UnityEngine.UI;

public class ship_unlocker : MonoBehaviour
{
    public Sprite silhouette;
    public Sprite unlocked;
    public int tier;
    public int index;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (globVar.Instance.unlockedAtt[tier]){
            this.gameObject.GetComponent<Image>().sprite = unlocked;
            this.gameObject.GetComponent<Image>().color = new Color32(255,255,255,255);
            if (globVar.Instance.sUnlockedAtt[index] == false){
                globVar.Instance.sUnlockedAtt[index] = true;
            }
        }
        else{
            this.gameObject.GetComponent<Image>().sprite = silhouette;
            this.gameObject.GetComponent<Image>().color = new Color32(50,50,50,255);
            // Cleared so the entry follows the tier if it becomes locked again.
            globVar.Instance.sUnlockedAtt[index] = false;
        }
    }
}
