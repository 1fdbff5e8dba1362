/*
 * Caches the Beginner_Ring child's ParticleSystem on Awake and plays it when Show is called, if
 * one was found.
 */
using UnityEngine;

public class BeginnerHand_Particle : MonoBehaviour
{
    private ParticleSystem particle;

    void Awake()
    {
        particle = transform.Find("Beginner_Ring").GetComponent<ParticleSystem>();
    }
	
    public void Show()
    {
        if (particle != null)
        {
            particle.Play();
        }
    }
}
