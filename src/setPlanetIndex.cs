/*
 * setter makes PlanetIndexLocal the viewed planet. Each frame, the highlight shows only while
 * globVar's viewed planet matches it.
 */
using UnityEngine;

public class setPlanetIndex : MonoBehaviour
{
    public int PlanetIndexLocal;
    public GameObject highlight;

    public void setter(){
        globVar.Instance.planetViewingIndex = PlanetIndexLocal;
    }

    void Update(){
        if (globVar.Instance.planetViewingIndex == PlanetIndexLocal){
            highlight.SetActive(true);
        }
        else{
            highlight.SetActive(false);
        }
    }
}
