/*
 * Counts killed enemies, and on Awake publishes itself as the static instance.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public int enemiesKilled;

    void Awake()
    {
        instance = this;
    }

    public void EnemyKilled()
    {
        enemiesKilled++;
    }
}
