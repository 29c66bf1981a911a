/*
 * Drives the research progress bar and completion banner from total credits earned. Each frame it
 * measures credits earned since the last completed research and fills the bar for the viewed
 * research. When the active research's cost is reached, it writes "true" into rchDisplay column 2,
 * banks the progress and advances rchIndex.
 */
using UnityEngine;
using UnityEngine.UI;

public class rseProgress : MonoBehaviour
{
    public double maxResearch;
    public Image progressBar;
    public double currResearch;
    public double pastResearch;
    public AudioClip sound;
    public AudioSource source;
    public double maxResearchV;
    public Text rchName;
    public GameObject banner;
    public Text t_rchNameBanner;
    // Start is called before the first frame update
    void Start()
    {
        currResearch = 0;
    }

    public void showBanner(){
        banner.SetActive(true);
        source.PlayOneShot(sound, 1);
        // The banner hides itself two seconds later through hideBanner.
        Invoke("hideBanner", 2f);
    }
    
    // Update is called once per frame
    void Update()
    {
        
        currResearch = globVar.Instance.TotalCredits - pastResearch;
        maxResearchV = double.Parse(globVar.Instance.rchDisplay[globVar.Instance.rchViewingIndex, 1]);
        // Column 1 holds the cost as text, and double.Parse throws if that text is not numeric.
        maxResearch = double.Parse(globVar.Instance.rchDisplay[globVar.Instance.rchIndex, 1]);
        rchName.text = globVar.Instance.rchDisplay[globVar.Instance.rchViewingIndex,0];
        if (globVar.Instance.rchDisplay[globVar.Instance.rchViewingIndex,2] != "true"){
            progressBar.fillAmount = (float)(currResearch / maxResearchV);
            progressBar.GetComponent<Image>().color = new Color32(135,255,7,190);

        }
        else {
            progressBar.fillAmount = 1f;
            progressBar.GetComponent<Image>().color = new Color32(255,195,7,255);
        }

        if (currResearch >= maxResearch && globVar.Instance.rchDisplay[globVar.Instance.rchIndex,2] != "true"){
            
            globVar.Instance.rchDisplay[globVar.Instance.rchIndex, 2] = "true";
            // Example: with pastResearch 100, TotalCredits 350 and cost 200, progress is 250 and
            // the research completes. pastResearch becomes 350, so on the next frame progress
            // restarts at 0.
            pastResearch += currResearch;
            showBanner();
            // The index stops rising once it passes 4, so index 5 is the last research reached.
            if (globVar.Instance.rchIndex <= 4){
                globVar.Instance.rchIndex += 1;
            }
        }
        // The viewed research is also marked done once progress exceeds its cost, even when it is
        // not the active one.
        if (currResearch > maxResearchV){
            globVar.Instance.rchDisplay[globVar.Instance.rchViewingIndex,2] = "true";
        }
    }

    void hideBanner(){
        banner.SetActive(false);
    }

    public bool wait(float seconds) {
        float counter = 0f;
 
        counter += Time.deltaTime;
        if (counter > seconds)
        {
            return true;
        }

        return false;
    }
}
