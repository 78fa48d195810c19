using UnityEngine;

// need an audio source component
[RequireComponent(typeof(AudioSource))]
public class SoundInImpact : MonoBehaviour
{
    public AudioClip sounds;
    private AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    // sound in collision handler
    void OnCollisionEnter2D(Collision2D collision)
    {
        // Relative speed is used as the impact strength.
        float impactForce = collision.relativeVelocity.magnitude;

        if(collision.gameObject.tag != "Bullet" && impactForce > 3f)
        {
            // Example: impactForce 4 gives (4 - 0.4) / 6 = 0.6; AudioSource clamps volume to 0–1.
            audioSource.volume = (impactForce - 0.4f) / 6f;
            audioSource.PlayOneShot(sounds);
        }
    }
}
