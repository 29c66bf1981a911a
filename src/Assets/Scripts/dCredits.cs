using UnityEngine;
using UnityEngine.UI;

public class dCredits : MonoBehaviour
{
    public Text tOut;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rounded to a whole number before dNum formats it.
        tOut.text = globVar.Instance.dNum(System.Math.Round(globVar.Instance.credits));
    }
}
