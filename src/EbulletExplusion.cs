/*
 * Handles an enemy shell hitting something. A hit on a Player-tagged collider flashes a damage
 * panel, shakes the camera and takes armour-dependent damage off both player health bars. A hit on
 * an OB-tagged collider shows the explosion and destroys the shell. After any trigger entry the
 * remaining health bar is checked: fire shows at or below 0.1, and the fail flow starts at zero.
 * startCameraRevolve is skipped when encapsulation is set. activeFail is a public path that shows
 * the same end panel and does the same sound, analytics and ad counting. Both paths share the
 * static Adfail counter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Analytics;


public class EbulletExplusion : MonoBehaviour
{
   
    public GameObject explosioneffect;
	/// <summary>
	/// Static, so it counts failures across every shell and both fail paths.
	/// </summary>
	static int Adfail;
	/// <summary>
	/// Each Awake overwrites this, so it points at the most recently awakened shell.
	/// </summary>
	public static EbulletExplusion instance = null;

	void Awake ()
	{
		instance = this;
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
			StartCoroutine (playerhit ());
			// All eight checks run, and each one subtracts only when its own tank key holds its
			// index. One set tank key gives one deduction; several set keys would stack.
			CheckArmourConTank1 ();		
			CheckArmourConTank2 ();	
			CheckArmourConTank3 ();	
			CheckArmourConTank4 ();	
			CheckArmourConTank5 ();	
			CheckArmourConTank6 ();	
			CheckArmourConTank7 ();	
			CheckArmourConTank8 ();
		}
		if (other.tag == "OB") {
			StartCoroutine (objecthit ());
		}
        
        // Runs on every trigger entry whatever the tag, so a hit on an OB object also checks the
        // bar again.
        if (GameManager.instance.Player_health.fillAmount <= 0.1)
        {
            GameManager.instance.fireOnTank.SetActive(true);
        }
			// Image.fillAmount is clamped to 0..1, so this holds once damage pushes the bar to its
			// floor. From then on it repeats each time another shell enters a trigger.
			if (GameManager.instance.Player_health.fillAmount <= 0f) {
		
				foreach (GameObject enemy in GameManager.instance.Enemies) {
					enemy.SetActive (false);
				}
			RTC_UIDragController.aimpressed = false;
				// Level 6 also silences the first conveyor car and hides its warning text.
				if (GameManager.instance.templvl == 6) {
					ConveyControl.instance.conveyFisrtcar.GetComponent<AudioSource> ().enabled = false;
					ConveyControl.instance.WarningTxt.SetActive (false);
				}
				if (!GameManager.instance.encapsulation) {
					StartCoroutine (startCameraRevolve ());
				}
			}
	}

	/// <summary>
	/// The shell is only hidden, not destroyed, so this coroutine runs to the end and turns the
	/// damage panel and explosion off after 0.05 s.
	/// </summary>
	IEnumerator playerhit(){
		yield return new WaitForSeconds(0.0001f);
		gameObject.GetComponent<MeshRenderer>().enabled = false;
		GameManager.instance.AllPannels[3].SetActive(true);
		GameManager.instance.pivot_CamShake.GetComponent<Animation>().Play("shakeCam");
		explosioneffect.SetActive(true);
		yield return new WaitForSeconds(0.05f);
		GameManager.instance.AllPannels[3].SetActive(false);
		explosioneffect.SetActive(false);
	}
    IEnumerator objecthit()
    {

        yield return new WaitForSeconds(0.001f);
        explosioneffect.SetActive(true);
        // Hiding the mesh makes the shell vanish in this frame, while Destroy removes the object
        // at the end of the frame.
        gameObject.GetComponent<MeshRenderer>().enabled = false; 
        Destroy(gameObject);
        yield return new WaitForSeconds(2f);
        explosioneffect.SetActive(false);
    }

    /// <summary>
    /// Fail screen steps: the music turns off and the fail sound plays. The fail camera replaces
    /// the game camera, and the player tank's rigidbody becomes kinematic so physics no longer
    /// moves it. The listed objects and the map are hidden, and panel 2 opens.
    /// </summary>
    IEnumerator startCameraRevolve(){
		yield return new WaitForSeconds(0.01f);

		BGMusicScript.Instance.GetComponent<AudioSource> ().enabled = false;
		
		SoundMenager.Singlton.fail.Play ();
		
		GameManager.instance.failCamera.SetActive (true);
		GameManager.instance.RtcCamera.SetActive (false);
		GameManager.instance.Rtc_Tank.GetComponent<Rigidbody> ().isKinematic = true;
		
		foreach (GameObject go in GameManager.instance.ObjsTo_DeActive) {
			go.SetActive (false);
		}
		GameManager.instance.Map.SetActive (false);
		GameManager.instance.fireOnTank.transform.GetChild (0).gameObject.SetActive(true);
		GameManager.instance.AllPannels [2].SetActive (true);
		yield return new WaitForSeconds (0.5f);
		// Enemies are hidden again after the half-second wait, and then the failure is reported.
		foreach (GameObject enemy in GameManager.instance.Enemies) {
			enemy.SetActive (false);
		}
		
		AnalyticsEvent.LevelFail (GameManager.instance.templvl);
		Ads_Manager.Instance.ShowSmallAdmobBanner ();
		// The first failure sets Adfail to 1 and shows only the banner. The second reaches 2,
		// shows the full ad and resets the counter to 0.
		Adfail++;
		if (Adfail == 2) {
			Ads_Manager.Instance.Show_Unity_Admob ();
			Adfail = 0;
		}
    }

    /// <summary>
    /// Same panel, sound, analytics and ad counting as startCameraRevolve, but with no delay, no
    /// camera switch and no physics change.
    /// </summary>
    public void activeFail()
    {
			GameManager.instance.AllPannels[2].SetActive(true);
			foreach(GameObject enemy in GameManager.instance.Enemies){
				enemy.SetActive (false);
			}
			
			SoundMenager.Singlton.fail.Play();
        
        AnalyticsEvent.LevelFail(GameManager.instance.templvl);
        GameManager.instance.Map.SetActive(false);
		 Ads_Manager.Instance.ShowSmallAdmobBanner();
		Adfail++;
		if (Adfail == 2) {
			Ads_Manager.Instance.Show_Unity_Admob ();
			Adfail = 0;
		}
    }

	/// <summary>
	/// Each CheckArmourConTank method handles one tank. It subtracts only when the tank key equals
	/// that tank's index, and it picks the amount from that tank's armour key. PlayerPrefs.GetInt
	/// returns 0 for a missing key, which falls to the base amount. For example, tank1 = 1 and
	/// Armour = 2 take 0.145, leaving a full bar at 0.855.
	/// </summary>
	void CheckArmourConTank1 ()
	{
		if (PlayerPrefs.GetInt ("Armour") == 1 && PlayerPrefs.GetInt ("tank1") == 1) {
			GameManager.instance.Player_health.fillAmount -= 0.168f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.168f;
		}
		if (PlayerPrefs.GetInt ("Armour") == 2 && PlayerPrefs.GetInt ("tank1") == 1) {
			GameManager.instance.Player_health.fillAmount -= 0.145f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.145f;
		}
		if (PlayerPrefs.GetInt ("Armour") == 3 && PlayerPrefs.GetInt ("tank1") == 1) {
			GameManager.instance.Player_health.fillAmount -= 0.135f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.135f;
		}
		// Catches every armour value other than 1 to 3, including 0 for a missing key, and uses
		// the same 0.168 as level 1.
		if (PlayerPrefs.GetInt ("Armour") != 1 && PlayerPrefs.GetInt ("Armour") != 2 && PlayerPrefs.GetInt ("Armour") != 3 && PlayerPrefs.GetInt ("tank1") == 1) {
			GameManager.instance.Player_health.fillAmount -= 0.168f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.168f;
        }
	}

	void CheckArmourConTank2 ()
	{
		// From tank 2 on, the base branch comes first and each of the three armour levels cuts
		// damage further: tank 2 goes 0.168, 0.145, 0.135, 0.12.
		if (PlayerPrefs.GetInt ("Armour1") != 4 && PlayerPrefs.GetInt ("Armour1") != 5 && PlayerPrefs.GetInt ("Armour1") != 6 && PlayerPrefs.GetInt ("tank2") == 2) {
			GameManager.instance.Player_health.fillAmount -= 0.168f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.168f;
		}
		if (PlayerPrefs.GetInt ("Armour1") == 4 && PlayerPrefs.GetInt ("tank2") == 2) {
			GameManager.instance.Player_health.fillAmount -= 0.145f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.145f;
		}
		if (PlayerPrefs.GetInt ("Armour1") == 5 && PlayerPrefs.GetInt ("tank2") == 2) {
			GameManager.instance.Player_health.fillAmount -= 0.135f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.135f;
		}
		if (PlayerPrefs.GetInt ("Armour1") == 6 && PlayerPrefs.GetInt ("tank2") == 2) {
			GameManager.instance.Player_health.fillAmount -= 0.12f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.12f;
		}
	}

	void CheckArmourConTank3 ()
	{
		// Tank 3's base of 0.145 equals tank 2's first armour step, and each later tank shifts
		// down the table the same way.
		if (PlayerPrefs.GetInt ("Armour2") != 7 && PlayerPrefs.GetInt ("Armour2") != 8 && PlayerPrefs.GetInt ("Armour2") != 9 && PlayerPrefs.GetInt ("tank3") == 3) {
			GameManager.instance.Player_health.fillAmount -= 0.145f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.145f;
		}
		if (PlayerPrefs.GetInt ("Armour2") == 7 && PlayerPrefs.GetInt ("tank3") == 3) {
			GameManager.instance.Player_health.fillAmount -= 0.135f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.135f;
		}
		if (PlayerPrefs.GetInt ("Armour2") == 8 && PlayerPrefs.GetInt ("tank3") == 3) {
			GameManager.instance.Player_health.fillAmount -= 0.12f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.12f;
		}
		if (PlayerPrefs.GetInt ("Armour2") == 9 && PlayerPrefs.GetInt ("tank3") == 3) {
			GameManager.instance.Player_health.fillAmount -= 0.11f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.11f;
		}
	}

	void CheckArmourConTank4 ()
	{
		// Tank 4 takes 0.135 at base, then 0.12, 0.11 and 0.091 for armour values 10 to 12.
		if (PlayerPrefs.GetInt ("Armour3") != 10 && PlayerPrefs.GetInt ("Armour3") != 11 && PlayerPrefs.GetInt ("Armour3") != 12 && PlayerPrefs.GetInt ("tank4") == 4) {
			GameManager.instance.Player_health.fillAmount -= 0.135f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.135f;
		}
		if (PlayerPrefs.GetInt ("Armour3") == 10 && PlayerPrefs.GetInt ("tank4") == 4) {
			GameManager.instance.Player_health.fillAmount -= 0.12f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.12f;
		}
		if (PlayerPrefs.GetInt ("Armour3") == 11 && PlayerPrefs.GetInt ("tank4") == 4) {
			GameManager.instance.Player_health.fillAmount -= 0.11f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.11f;
		}
		if (PlayerPrefs.GetInt ("Armour3") == 12 && PlayerPrefs.GetInt ("tank4") == 4) {
			GameManager.instance.Player_health.fillAmount -= 0.091f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.091f;
		}
	}

	void CheckArmourConTank5 ()
	{
		// Tank 5 takes 0.12 at base, then 0.11, 0.091 and 0.085 for armour values 13 to 15.
		if (PlayerPrefs.GetInt ("Armour4") != 13 && PlayerPrefs.GetInt ("Armour4") != 14 && PlayerPrefs.GetInt ("Armour4") != 15 && PlayerPrefs.GetInt ("tank5") == 5) {
			GameManager.instance.Player_health.fillAmount -= 0.12f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.12f;
		}
		if (PlayerPrefs.GetInt ("Armour4") == 13 && PlayerPrefs.GetInt ("tank5") == 5) {
			GameManager.instance.Player_health.fillAmount -= 0.11f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.11f;
		}
		if (PlayerPrefs.GetInt ("Armour4") == 14 && PlayerPrefs.GetInt ("tank5") == 5) {
			GameManager.instance.Player_health.fillAmount -= 0.091f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.091f;
		}
		if (PlayerPrefs.GetInt ("Armour4") == 15 && PlayerPrefs.GetInt ("tank5") == 5) {
			GameManager.instance.Player_health.fillAmount -= 0.085f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.085f;
		}
	}

	void CheckArmourConTank6 ()
	{
		// Tank 6 takes 0.11 at base, then 0.091, 0.085 and 0.078 for armour values 16 to 18.
		if (PlayerPrefs.GetInt ("Armour5") != 16 && PlayerPrefs.GetInt ("Armour5") != 17 && PlayerPrefs.GetInt ("Armour5") != 18 && PlayerPrefs.GetInt ("tank6") == 6) {
			GameManager.instance.Player_health.fillAmount -= 0.11f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.11f;
		}
		if (PlayerPrefs.GetInt ("Armour5") == 16 && PlayerPrefs.GetInt ("tank6") == 6) {
			GameManager.instance.Player_health.fillAmount -= 0.091f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.091f;
		}
		if (PlayerPrefs.GetInt ("Armour5") == 17 && PlayerPrefs.GetInt ("tank6") == 6) {
			GameManager.instance.Player_health.fillAmount -= 0.085f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.085f;
		}
		if (PlayerPrefs.GetInt ("Armour5") == 18 && PlayerPrefs.GetInt ("tank6") == 6) {
			GameManager.instance.Player_health.fillAmount -= 0.078f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.078f;
		}
	}

	void CheckArmourConTank7 ()
	{
		// Tank 7 takes 0.091 at base, then 0.085, 0.078 and 0.074 for armour values 19 to 21.
		if (PlayerPrefs.GetInt ("Armour6") != 19 && PlayerPrefs.GetInt ("Armour6") != 20 && PlayerPrefs.GetInt ("Armour6") != 21 && PlayerPrefs.GetInt ("tank7") == 7) {
			GameManager.instance.Player_health.fillAmount -= 0.091f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.091f;
		}
		if (PlayerPrefs.GetInt ("Armour6") == 19 && PlayerPrefs.GetInt ("tank7") == 7) {
			GameManager.instance.Player_health.fillAmount -= 0.085f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.085f;
		}
		if (PlayerPrefs.GetInt ("Armour6") == 20 && PlayerPrefs.GetInt ("tank7") == 7) {
			GameManager.instance.Player_health.fillAmount -= 0.078f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.078f;
		}
		if (PlayerPrefs.GetInt ("Armour6") == 21 && PlayerPrefs.GetInt ("tank7") == 7) {
			GameManager.instance.Player_health.fillAmount -= 0.074f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.074f;
		}
	}

	void CheckArmourConTank8 ()
	{
		// Tank 8 has the smallest amounts, from 0.085 at base down to 0.069 at armour value 24.
		if (PlayerPrefs.GetInt ("Armour7") != 22 && PlayerPrefs.GetInt ("Armour7") != 23 && PlayerPrefs.GetInt ("Armour7") != 24 && PlayerPrefs.GetInt ("tank8") == 8) {
			GameManager.instance.Player_health.fillAmount -= 0.085f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.085f;
		}
		if (PlayerPrefs.GetInt ("Armour7") == 22 && PlayerPrefs.GetInt ("tank8") == 8) {
			GameManager.instance.Player_health.fillAmount -= 0.078f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.078f;
		}
		if (PlayerPrefs.GetInt ("Armour7") == 23 && PlayerPrefs.GetInt ("tank8") == 8) {
			GameManager.instance.Player_health.fillAmount -= 0.074f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.074f;
		}
		if (PlayerPrefs.GetInt ("Armour7") == 24 && PlayerPrefs.GetInt ("tank8") == 8) {
			GameManager.instance.Player_health.fillAmount -= 0.069f;
			GameManager.instance.Player_healthMain.fillAmount -= 0.069f;
        }
	}
}
