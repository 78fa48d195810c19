/*
 * Raises gotHit with the impact speed and the blood object only when the colliding object is
 * tagged Bullet.
 */
using System;
using UnityEngine;

public class BodyPart : MonoBehaviour
{
    public GameObject bloodParticles;
    public event Action<float, GameObject> gotHit;

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Bullet")
        {
            gotHit?.Invoke(collision.relativeVelocity.magnitude, bloodParticles);
        }
    }
}
