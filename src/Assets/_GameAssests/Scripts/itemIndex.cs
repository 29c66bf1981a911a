using UnityEngine;

public class itemIndex : MonoBehaviour
{
    public int itemIndexNum;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
