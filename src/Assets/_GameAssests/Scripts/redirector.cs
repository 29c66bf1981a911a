/*
 * Shows the multipanel and selects panel panelIdx through globVar's current panel index.
 */
using UnityEngine;

public class redirector : MonoBehaviour
{
    public GameObject multipanel;
    public void redirect(int panelIdx){
        multipanel.SetActive(true);
        globVar.Instance.currentPanelIndex = panelIdx;
        Debug.Log("REDIRECTED");
    }


}
