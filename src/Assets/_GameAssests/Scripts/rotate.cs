using UnityEngine;

public class rotate : MonoBehaviour
{
    public GameObject obj;
    public float velAng = 0.0f;


    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.forward, Time.deltaTime * velAng);
        
    }
}
