/*
 * Makes a gun aim at and fire on the object tagged Ptank while that object is inside its trigger.
 * Entering the trigger starts a firing coroutine that repeats itself, and leaving the trigger
 * stops it. LateUpdate turns the gun toward Ptank on each frame in which either flag is set.
 */
using UnityEngine;
using System.Collections;

public class AircraftGunShooting : MonoBehaviour {

    /// <summary>
    /// Static, so this flag is shared by every gun: one gun's exit stops the others from aiming,
    /// except a gun that still has the player inside its own trigger.
    /// </summary>
    public static bool enemyTeritory;
    bool inRange;

    public GameObject Ptank;
    Transform turret;

    public GameObject smoke;

    [Header("Fire Object")]
    public Rigidbody projectile;
    public Transform Bullet_Fire_Pos;
    AudioSource E_fireSound;
    // Use this for initialization
    void Start()
    {
        enemyTeritory = false;

        Ptank = GameObject.FindGameObjectWithTag("Ptank");

        E_fireSound = GetComponent<AudioSource>();
    }

    void LateUpdate()
    {
        turret = gameObject.GetComponent<Transform>();

        if (enemyTeritory || inRange)
        {
            transform.LookAt(Ptank.GetComponent<Transform>());
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ptank")
        {
            enemyTeritory = true;
            inRange = true;
            Ptank = other.gameObject;

            StartCoroutine(eS());
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Ptank")
        {
            enemyTeritory = false;
            inRange = false;

            StopAllCoroutines();
        }
    }

    /// <summary>
    /// Timing from entry: the first shot comes at 3 s and the smoke goes off at 6 s. The next chain
    /// starts about 0.01 s later, so the second shot comes at about 9.01 s. The chain repeats only
    /// while projectile and Bullet_Fire_Pos are set.
    /// </summary>
    IEnumerator eS()
    {
        yield return new WaitForSeconds(3f);

        if (projectile && Bullet_Fire_Pos != null)
        {
            Rigidbody clone = Instantiate(projectile, Bullet_Fire_Pos.position, Bullet_Fire_Pos.rotation) as Rigidbody;
            // TransformDirection turns the local forward axis into world space, so the shot leaves
            // along the fire point's facing at 300 units per second.
            clone.velocity = Bullet_Fire_Pos.TransformDirection(Vector3.forward * 300);
        }
        smoke.SetActive(true);
        E_fireSound.Play();

        yield return new WaitForSeconds(3f);
        smoke.SetActive(false);

        yield return new WaitForSeconds(.01f);
        if (projectile && Bullet_Fire_Pos != null)
        {
            StartCoroutine(eS());
        }
    }
}
