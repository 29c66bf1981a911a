/*
 * Toggles the panel. Closing it also hides the three dcbox objects, while opening shows only the
 * panel and leaves the boxes as they are.
 */
using UnityEngine;

public class multiPanel_manager : MonoBehaviour
{
    public GameObject panel;
    public  GameObject dcbox0;
    public GameObject dcbox1;
    public GameObject dcbox2;

    public void panelSwitcher(){
        if (panel.activeSelf){
            panel.SetActive(false);
            dcbox0.SetActive(false);
            dcbox1.SetActive(false);
            dcbox2.SetActive(false);
        }
        else{
            panel.SetActive(true);
        }
    }
}
