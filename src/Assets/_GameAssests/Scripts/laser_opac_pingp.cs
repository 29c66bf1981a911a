using UnityEngine;

public class laser_opac_pingp : MonoBehaviour
{
    public GameObject laser;
    private Material material;
    public float timePeriod;
    // Start is called before the first frame update
    void Start()
    {
        material = laser.GetComponent<Renderer>().material;
    }

    // Update is called once per frame
    void Update()
    {
        material.color = new Color(1.0f, 1.0f, 1.0f, Mathf.PingPong((Time.time),0.5f)*(1f/timePeriod)+0.5f);
    }
}
