using UnityEngine;

public class dummyLoader : MonoBehaviour
{
    public GameObject manager;
    // Start is called before the first frame update
    void Start()
    {
        manager.GetComponent<globVar>().Load();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
