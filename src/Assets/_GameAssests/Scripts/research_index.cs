/*
 * setResearchCurrent makes rchVIndex globVar's research viewing index.
 */
using UnityEngine;

public class research_index : MonoBehaviour
{
    public int rchVIndex;

    public void setResearchCurrent(){
        globVar.Instance.rchViewingIndex = rchVIndex;
    }
}
