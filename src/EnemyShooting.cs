/*
 * Aims an enemy turret at the player tank and fires shells on a timer while the player is inside
 * its trigger. Entering the trigger sets the shared and per-enemy range flags, widens the health
 * display distance and starts eS. Leaving clears those flags and stops all coroutines. eS waits 4
 * s, fires, shows smoke for 3 s, and starts itself again while a projectile and a fire point are
 * still set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class EnemyShooting : MonoBehaviour
{
    /// <summary>
    /// Static and shared by every enemy, so one enemy entering or leaving range turns aiming on or
    /// off for all of them; an enemy with the player inside its own trigger keeps aiming.
    /// </summary>
    public static bool enemyTeritory;
    bool inRange;
    public GameObject Ptank;
    private Transform turret;
    public GameObject smoke;
    public Rigidbody projectile;
    public Transform Bullet_Fire_Pos;

    AudioSource E_fireSound;

    void Start()
    {

        enemyTeritory = false;
        Ptank = GameObject.FindGameObjectWithTag("Ptank");
        // The health display hides beyond 10 units until the player enters range, which raises the
        // distance to 1000.
        this.gameObject.GetComponent<ProAboveDisplay>().Hide_Distance = 10f;
        this.gameObject.GetComponent<ProAboveDisplay>().HideTextureSize = 35f;
        E_fireSound = GetComponent<AudioSource>();
    }

    void LateUpdate()
    {
        turret = gameObject.GetComponent<Transform>();
        if (enemyTeritory || inRange)
        {
            transform.LookAt(Ptank.GetComponent<Transform>());
        }
        // && binds before ||, so this reads as (level 12 with at most 8 enemies left) or level 15.
        // Either case forces aiming and sets the shared flag.
        if (GameManager.instance.templvl == 12 && Complete.EnemyCount <= 8 || GameManager.instance.templvl == 15)
        {
            transform.LookAt(Ptank.GetComponent<Transform>());
            enemyTeritory = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ptank")
        {
            enemyTeritory = true;
            inRange = true;
            Ptank = other.gameObject;
            this.gameObject.GetComponent<ProAboveDisplay>().Hide_Distance = 1000f;
            StartCoroutine(eS());
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Ptank")
        {
            enemyTeritory = false;
            inRange = false;
            this.gameObject.GetComponent<ProAboveDisplay>().Hide_Distance = 10f;
            StopAllCoroutines();
        }
    }

    IEnumerator eS()
    {

        yield return new WaitForSeconds(4f);
        if (projectile && Bullet_Fire_Pos != null)
        {
            Rigidbody clone = Instantiate(projectile, Bullet_Fire_Pos.position, Bullet_Fire_Pos.rotation);
            // The velocity is the fire point's local forward at speed 300, turned into world
            // space.
            clone.velocity = Bullet_Fire_Pos.TransformDirection(Vector3.forward * 300f);
        }
        smoke.SetActive(true);      //flare the smoke object

        SoundMenager.Singlton.enemytankfire.Play();

        yield return new WaitForSeconds(3f);
        smoke.SetActive(false);

        yield return new WaitForSeconds(0.01f);
        // E1health sets these to null on death, which ends the loop here; one cycle lasts about
        // 7.01 s.
        if (projectile && Bullet_Fire_Pos != null)
        {
            StartCoroutine(eS());
        }


    }
}
