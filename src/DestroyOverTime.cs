/*
 * Schedules the object's own destruction lifeTime seconds after each time it is enabled.
 */
using UnityEngine;

public class DestroyOverTime : MonoBehaviour
{
    public float lifeTime = 5f;
    
    void OnEnable()
    {
        Destroy(gameObject, lifeTime);
    }
}
