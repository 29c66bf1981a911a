/*
 * Builds a seven-line stats readout from globVar values and writes it to a Text box every frame.
 * statArray holds label and value pairs. Start fills it once, and Update refills it each frame
 * before joining the rows as "label:  value" lines, so the display follows live values.
 */
using UnityEngine;
using UnityEngine.UI;

public class stat_display : MonoBehaviour
{
    public Text tbox;
    string stats = string.Empty;
    // Start is called before the first frame update
    public string[,] statArray = new string[7, 2];
    void Start()
    {
        statArray[0,0] = "Credits";
        statArray[0,1] = string.Concat(globVar.Instance.credits);
        statArray[1,0] = "Total Credits";
        statArray[1,1] = string.Concat(globVar.Instance.TotalCredits);
        statArray[2,0] = "Credits Per Second";
        statArray[2,1] = string.Concat(globVar.Instance.autoIncrRate);
        statArray[3,0] = "Credits Per Tap";
        statArray[3,1] = string.Concat(globVar.Instance.clickIncrRate);
        statArray[4,0] = "Planets Explored";
        statArray[4,1] = string.Concat(globVar.Instance.planetIndex);
        statArray[5,0] = "Planets Destroyed";
        statArray[5,1] = string.Concat(globVar.Instance.planetIndex-1);
        statArray[6,0] = "Attack Power";
        statArray[6,1] = string.Concat(globVar.Instance.t_attack);

    }

    // Update is called once per frame
    void Update()
    {
        statArray[0,0] = "Credits";
        // Credits and total credits are cast to long, which truncates toward zero, so 1234.9 shows
        // as 1234. Start does not cast them.
        statArray[0,1] = string.Concat((long)globVar.Instance.credits);
        statArray[1,0] = "Total Credits";
        statArray[1,1] = string.Concat((long)globVar.Instance.TotalCredits);
        statArray[2,0] = "Credits Per Second";
        statArray[2,1] = string.Concat(globVar.Instance.autoIncrRate);
        statArray[3,0] = "Credits Per Tap";
        statArray[3,1] = string.Concat(globVar.Instance.clickIncrRate);
        statArray[4,0] = "Planets Explored";
        statArray[4,1] = string.Concat(globVar.Instance.planetIndex);
        statArray[5,0] = "Planets Destroyed";
        // Destroyed is explored minus one, so planetIndex 5 shows 4.
        statArray[5,1] = string.Concat(globVar.Instance.planetIndex-1);
        statArray[6,0] = "Attack Power";
        statArray[6,1] = string.Concat(globVar.Instance.t_attack);
        // GetLength(0) is the row count, which is 7.
        for (int i = 0; i < statArray.GetLength(0); i ++){
            stats += statArray[i,0] + ":  " + statArray[i,1] + "\n";
        }
        tbox.text = stats;
        // Reset so the next frame starts from an empty string instead of appending.
        stats = string.Empty;
    }
}
