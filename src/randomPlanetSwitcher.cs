using System;
using UnityEngine;
using UnityEngine.UI;

public class randomPlanetSwitcher : MonoBehaviour
{
    public Image body;
    public Sprite[] bodies = new Sprite[9];
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("switcher", 4, 4);
    }

    public void switcher()
    {
        body.sprite = bodies[(int)(UnityEngine.Random.value * 9)];
    }
}
