using UnityEngine;

public class c_fogofWar : MonoBehaviour
{
    public GameObject[] fillVolumes = new GameObject[8];
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        for(int i = 0; i<8; i++){
            if(globVar.Instance.planetIndex-1 > i){
                fillVolumes[i].SetActive(false);
            }else{
                fillVolumes[i].SetActive(true);
            }
        }
    }
}
