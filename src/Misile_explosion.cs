using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A missile that, on touching an "E1" collider, kills that enemy and plays the blast.
/// </summary>
public class Misile_explosion : MonoBehaviour {

	public GameObject[] explosioneffect;
	int i;
	public GameObject smoke;
	AudioSource blastSound;
	public static bool hitbymissile;

	void Start () {
		blastSound = GetComponent<AudioSource> ();
		hitbymissile = false;
	}
	void OnTriggerEnter( Collider col ){
		if (col.gameObject.tag == "E1") {
			// The E1 collider sits on a child, so the health component is looked up on its parent.
			// No health left runs its death path too, which stops the tank firing and chasing.
			col.transform.parent.GetComponent<E1health> ().e1health = 0;
			col.transform.parent.GetComponent<E1health> ().killEnemy ();
			StartCoroutine (playerhit ());
		}
	}
	IEnumerator playerhit(){
		smoke.SetActive (false);
		for (i = 0; i < 2; i++) {
			explosioneffect [i].SetActive (true);
			blastSound.Play ();
		}
		// The mesh is hidden while the object stays active, so the coroutine and the effects keep
		// running.
		this.gameObject.GetComponent<MeshRenderer> ().enabled = false;
		yield return new WaitForSeconds (10.0f);
		for (i = 0; i < 2; i++) {
			explosioneffect[i].SetActive (false);
		}
		blastSound.Stop ();
	}
}
