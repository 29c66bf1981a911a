using UnityEngine;

public class planetSwitcher : MonoBehaviour
{
    public GameObject planet;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (globVar.Instance.planetDisplay[globVar.Instance.planetViewingIndex, 1] != "Hostile"){
            planet.GetComponent<SpriteRenderer>().sprite = globVar.Instance.planetSprites[globVar.Instance.planetViewingIndex];
        }
    }
}
