/*
 * off starts a coroutine that waits 9.5 seconds, freezes this body's physics, hides child 1, shows
 * child 0, and then activates the power object with its mesh hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class parachute : MonoBehaviour {

	public void off(Transform power){
		StartCoroutine (turnoff (power));
	}
	IEnumerator turnoff(Transform power){
		yield return new WaitForSeconds (9.5f);
		this.GetComponent<Rigidbody> ().isKinematic = true;
		this.transform.GetChild (1).gameObject.SetActive(false);
		this.transform.GetChild (0).gameObject.SetActive (true);
		power.gameObject.SetActive (true);
		power.gameObject.GetComponent<MeshRenderer> ().enabled = false;

	}
}
