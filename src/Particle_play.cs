/*
 * On Start, plays the ParticleSystem on this same GameObject, which must have one.
 */
using UnityEngine;

public class Particle_play : MonoBehaviour
{
    private ParticleSystem ps;
    void Start()
    {
        ps = GetComponent<ParticleSystem>();
        ps.Play();
    }
}
