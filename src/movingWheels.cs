/*
 * Turns the wheel Animation on only while the static flag f, which every instance shares, is true.
 */
using UnityEngine;

public class movingWheels : MonoBehaviour {
	public static bool f;
	Animation anim;
	void Start () {
		f = false;
		anim = GetComponent<Animation> ();
	}
	
	void Update () {
		if (f == true) {
			anim.enabled = true;
		} else {
			anim.enabled = false;
		}
	}
}
