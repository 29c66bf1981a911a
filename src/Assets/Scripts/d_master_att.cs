using UnityEngine;
using UnityEngine.UI;

public class d_master_att : MonoBehaviour
{
    public Text t_att; 
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        t_att.text = globVar.Instance.dNum(globVar.Instance.t_attack);
    }

    private bool between(int x, int a, int b){
        if(x <= b && x > a){
            return true;
        }else{
            return false;
        }
    }
}
