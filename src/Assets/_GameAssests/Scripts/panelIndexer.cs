/*
 * setIndex makes this index globVar's current panel index.
 */
using UnityEngine;

public class panelIndexer : MonoBehaviour
{
    public int index;

    public void setIndex(){
        globVar.Instance.currentPanelIndex = index;
    }
}
