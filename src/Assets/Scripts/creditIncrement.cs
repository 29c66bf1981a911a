/*
 * Adds credits in two ways: addCredits runs per click, adding the click rate, raising velAng while
 * it is below 2000 and emitting a particle, while autoAddCredits runs period times per second and
 * splits the per-second auto rate across those calls.
 */
using UnityEngine;

public class creditIncrement : MonoBehaviour
{
    public ParticleSystem system;
    public float period = 10f; //# invocation per second 10
    public float speedAdder = 1.7f;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("autoAddCredits", 0f, 1f/period);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void addCredits(){
        globVar.Instance.credits += globVar.Instance.clickIncrRate;
        globVar.Instance.TotalCredits += globVar.Instance.clickIncrRate;
        if(globVar.Instance.velAng < 2000){
            globVar.Instance.velAng += speedAdder;
        }
        emit();
    }

    public void autoAddCredits(){
        // With period 10 and an auto rate of 50, each call adds 5, giving 50 per second.
        globVar.Instance.credits = globVar.Instance.credits
            + globVar.Instance.autoIncrRate/period;

        globVar.Instance.TotalCredits += globVar.Instance.autoIncrRate/period;
    }

    void emit(){
        system.Emit(new ParticleSystem.EmitParams(), 1);
        system.Play();
    }

}
