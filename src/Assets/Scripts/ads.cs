using UnityEngine;
using UnityEngine.Advertisements;

public class ads : MonoBehaviour
{
    public string gameId;
    public string placementId = "video";
    public bool testMode = true;

    // Start is called before the first frame update
    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
    }

    public void requestIstAd(){
        Advertisement.Show(placementId);
    }
}
