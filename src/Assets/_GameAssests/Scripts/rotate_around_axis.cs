using UnityEngine;
using UnityEngine.UI;

public class rotate_around_axis : MonoBehaviour
{
    public GameObject axis;
    public GameObject revObj;
    public Vector3 vAxis;
    public Vector3 vRevObj;
    float angularVelocityDecayRate = 0.95f;
    // Start is called before the first frame update
    void Start()
    {
        vAxis = new Vector3(axis.transform.position.x, axis.transform.position.y,1.0f);
        vRevObj = new Vector3(0.0f, 0.0f, 0.0f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.RotateAround(vRevObj, vAxis, globVar.Instance.velAng * Time.deltaTime);
        if (globVar.Instance.velAng > 40){
            globVar.Instance.velAng *= angularVelocityDecayRate;
        }
    }
}
