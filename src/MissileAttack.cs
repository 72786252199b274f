/*
 * Fires airstrikes from a pool of missiles gathered at Start from MissileParent's children. fire
 * spends one airstrike only while the count is nonzero and highlighted is true, saves the count,
 * updates the on-screen text and starts eS. eS waits one second, takes the first pooled missile,
 * places it 40 units above Enemy_Targets and launches it downward, and addMis later puts it back
 * into the pool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine;

public class MissileAttack : MonoBehaviour {

	public Rigidbody projectile;
	public static bool highlighted;
	public Transform tempMissile;
	public Transform MissileParent;
    public static Transform Enemy_Targets=null;
    public List<Transform> allMissiles = new List<Transform>();

	void Start () {
		highlighted = false;
		// Enumerating a Transform visits its direct children, so each child becomes an inactive
		// pooled missile.
		foreach (Transform missile in MissileParent) {
			allMissiles.Add (missile);
			missile.gameObject.SetActive (false);
		}
	}
	public void fire(){

		if (PowerGenerator.airStrikes != 0 && highlighted) {
            SoundMenager.Singlton.missileattack.Play();
            StartCoroutine(eS ());
			PowerGenerator.airStrikes--;
			PlayerPrefs.SetInt ("Airstrikes", PowerGenerator.airStrikes);
			GameManager.instance.airStrikes_text.text = PowerGenerator.airStrikes.ToString ();
            SoundMenager.Singlton.buttonclick.Play();
        }
		if (PowerGenerator.airStrikes == 0) {
			GameManager.instance.airStrikes_text.color = Color.white;
		}

		if (GameManager.instance.templvl == 3 && Complete.EnemyCount == 2) {
			AnalyticsEvent.TutorialStep (4);
		}
	}

	IEnumerator eS(){
        if (Enemy_Targets)
        {
            yield return new WaitForSeconds(1f);
            // The pool must hold at least one missile here; each launched one comes back through
            // addMis.
            tempMissile = allMissiles[0];
            tempMissile.gameObject.SetActive(true);
            projectile = tempMissile.gameObject.GetComponent<Rigidbody>();
            allMissiles.Remove(tempMissile);
            tempMissile.SetParent(null);
            try {
                tempMissile.position = Enemy_Targets.position + new Vector3 (0, 40.0f, 0);
                // TransformDirection turns the target's local down into world space, so the
                // missile falls along the target's own down axis at 50 units per second.
                projectile.velocity = Enemy_Targets.TransformDirection(Vector3.down * 50.0f);
            } catch {
            }

            StartCoroutine(addMis (tempMissile));
        }
	}
	IEnumerator addMis(Transform missile){
		// The missile returns to the pool 1.2 s after launch.
		yield return new WaitForSeconds (1.2f);
		allMissiles.Add (missile);
		missile.gameObject.SetActive (false);
		missile.SetParent (MissileParent);
	}
}
