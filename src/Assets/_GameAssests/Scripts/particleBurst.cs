/*
 * Burst emits one particle with default parameters from the assigned system.
 */
using UnityEngine;

public class particleBurst : MonoBehaviour
{
    public ParticleSystem system;

    public void Burst(){
        system.GetComponent<ParticleSystem>().Emit(new ParticleSystem.EmitParams(), 1);
    }
}
