/*
 * Opens a fixed web page through the platform's URL handler.
 */
using UnityEngine;

public class privacyPolicy : MonoBehaviour
{
    public void open(){
        Application.OpenURL("https://privacy-policy.example/home"); 
    }
}
