using UnityEngine;

public class parallax_mvt : MonoBehaviour
{
    public float xSpeed = 0.0f;
    public Renderer rend;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
    }

    // Update is called once per frame
    void Update()
    {
        rend.material.SetTextureOffset("_MainTex", new Vector2(xSpeed, 0));
    }
}
