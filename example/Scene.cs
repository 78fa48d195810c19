/*
 * Sets up a game manager and an enemy whose EnableRagdollByHit is given the enemy's one hinge
 * joint and BodyPart, and whose BodyPart is given the blood object. Each argument then becomes a
 * collision sent to every enemy component, followed by a one-second clock step and a status line.
 */
using System;
using UnityEngine;

// plays the engine's part; each Tag:speed argument is one hit
GameManager manager = new GameObject().AddComponent<GameManager>();
// Activated first, so Awake has already set GameManager.instance before the enemy's components get
// Awake and OnEnable.
manager.gameObject.SetActive(true);

GameObject blood = new GameObject();
blood.AddComponent<DestroyOverTime>().lifeTime = 2f;

GameObject enemy = new GameObject();
enemy.AddComponent<AudioSource>();
enemy.AddComponent<SoundInImpact>().sounds = new AudioClip { name = "thud" };
EnableRagdollByHit ragdoll = enemy.AddComponent<EnableRagdollByHit>();
HingeJoint2D joint = enemy.AddComponent<HingeJoint2D>();
BodyPart bodyPart = enemy.AddComponent<BodyPart>();
bodyPart.bloodParticles = blood;
ragdoll.deathScream = [new AudioClip { name = "scream" }];
ragdoll.hingeJoints2D = [joint];
ragdoll.bodyParts = [bodyPart];
// Activated only after every field is assigned, because activation is what sends Awake and
// OnEnable to the components.
enemy.SetActive(true);

foreach (string arg in args)
{
    string[] hit = arg.Split(':');
    // "Bullet:5" gives a relative velocity of (5, 0), so the magnitude is 5; an argument with no
    // colon throws at hit[1].
    Collision2D collision = new Collision2D { gameObject = new GameObject { tag = hit[0] }, relativeVelocity = new Vector2 { x = float.Parse(hit[1]) } };
    enemy.SendMessage("OnCollisionEnter2D", collision);
    Time.time += 1f;
    Console.WriteLine(arg + ": limits " + joint.useLimits + ", blood " + (blood.activeSelf && blood) + ", kills " + manager.enemiesKilled);
}
