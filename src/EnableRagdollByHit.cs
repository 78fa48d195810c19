/*
 * Turns a character into a ragdoll when one of its body parts reports a hit at least as strong as
 * breakForce. The joints lose their limits and the hit's blood particles are shown, and the first
 * such hit also counts a kill and plays a random scream.
 */
using System;
using UnityEngine;

public class EnableRagdollByHit : MonoBehaviour
{
    public HingeJoint2D[] hingeJoints2D;
    public BodyPart[] bodyParts;
    public float breakForce = 1f;
    public AudioClip[] deathScream;

    private bool isBroken = false;
    private AudioSource audioSource;

    void OnEnable()
    {
        foreach (BodyPart bp in bodyParts)
        {
            bp.gotHit += HandleGotHit;
        }
    }

    void OnDisable()
    {
        foreach (BodyPart bp in bodyParts)
        {
            bp.gotHit -= HandleGotHit;
        }
    }

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void HandleGotHit(float hitPower, GameObject bloodParticles)
    {
        if (hitPower >= breakForce)
        {
            // avoid ragdoll body parts limit
            foreach (HingeJoint2D hj in hingeJoints2D)
            {
                hj.useLimits = false;
            }

            if (bloodParticles != null)
            {
                bloodParticles.SetActive(true);
            }

            // isBroken keeps the kill count and scream to the first strong hit, while later ones
            // still free the joints and show blood.
            if (!isBroken)
            {
                isBroken = true;
                GameManager.instance.EnemyKilled();
                // play scream
                int randomScream = UnityEngine.Random.Range(0, deathScream.Length);
                audioSource.PlayOneShot(deathScream[randomScream]);
            }
        }
    }

}
