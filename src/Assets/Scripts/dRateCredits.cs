using UnityEngine;
using UnityEngine.UI;
using System;

public class dRateCredits : MonoBehaviour
{
    public Text dc, ct;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rate is shown per second; credits are rounded before dNum formats them.
        dc.text = globVar.Instance.dNum(globVar.Instance.autoIncrRate) + " /sec";
        ct.text = globVar.Instance.dNum(Math.Round(globVar.Instance.credits));
    }
}
