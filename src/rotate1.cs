/*
 * Spins this object every frame at velAng degrees per second about the axis chosen by the axis
 * field: 1 is up, 2 is forward, 3 is left, and any other value leaves it still.
 */
using UnityEngine;

public class rotate1 : MonoBehaviour
{
    public GameObject obj;
    public float velAng = 0.0f;
    public int axis = 0;

    // Update is called once per frame
    void Update()
    {
        if (axis == 1){
            transform.Rotate(Vector3.up, Time.deltaTime * velAng);
        }
        else if (axis == 2){
            transform.Rotate(Vector3.forward, Time.deltaTime * velAng);
        }
        else if (axis == 3){
            transform.Rotate(Vector3.left, Time.deltaTime * velAng);
        }
    }
}
