/*
 * showBoxFn flips the box between active and inactive on each call.
 */
using UnityEngine;
using UnityEngine.UI;


public class showBox : MonoBehaviour
{
    public GameObject box;

    public void showBoxFn(){
        if (box.activeSelf){
            box.SetActive(false);
        }
        else{
            box.SetActive(true);
        }
    }
}
