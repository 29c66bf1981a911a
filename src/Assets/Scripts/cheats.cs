using UnityEngine;

public class cheats : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.A)){
            globVar.Instance.credits *= 100;
        }
    }

    public void cheat(){
        globVar.Instance.credits *= 10;
    }
}
