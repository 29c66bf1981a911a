/*
 * When playSound is called, plays the sounds entry picked by soundIndex through this object's
 * AudioSource, which Start fetches.
 */
using UnityEngine;

public class button_sound : MonoBehaviour
{
    public AudioSource source;
    public int soundIndex;
    public AudioClip[] sounds = new AudioClip[2];
    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    void Update()
    {

    }

    public void playSound()
    {
        source.PlayOneShot(sounds[soundIndex]);
    }
}
