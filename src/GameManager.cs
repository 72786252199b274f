/*
 * Runs one gameplay scene of a tank game. At load it reads the level number, selected tank and
 * coin balance from PlayerPrefs, then sets the level's environment, spawn pose, objectives, tank
 * look and attack value. It reveals the scene after a per-level loading delay. During play, Update
 * handles the repair fire effect, the demo-level damage values and the level 10 completion box,
 * while AllGPFunctions routes the pause, resume, retry, home, next and hangar buttons. A win goes
 * through startVictoryWork, which is public and is also called by the level 12 countdown: it plays
 * a victory camera sequence, records progress, counts up the reward panels and writes the new coin
 * total. CheckLevelno must run in Awake before Start, because Start, LoadmainScene and most later
 * code branch on templvl and modeno.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;

public class GameManager : MonoBehaviour
{

	/// <summary>
	/// Shown in Awake and on retry, and hidden by loading after loadingTime seconds; while they are
	/// up the map and enemies are kept hidden.
	/// </summary>
	public GameObject[] LoadingPannel; 
	public GameObject RtcCamera, Rtc_Tank;
	public GameObject[] levelpos;
	public Material[] Skyboxes;
	public GameObject[] Environments;
	public Light directional_intensity;
	/// <summary>
	/// Both lists are switched in bulk by level setup, pause and victory. Some indices follow their
	/// own rules: ObjsTo_DeActive[17] stays off during loading and during the level 8 and 12
	/// cutscenes, and ObjsToActive[14] and [15] are switched on by loading and hidden again on a
	/// level 6 or 9 win.
	/// </summary>
	public GameObject[] ObjsToActive,ObjsTo_DeActive;
	public GameObject[] AllPannels;
	Color fogcolor;
	string tempFogColor;
	float directionalIntensity;
	/// <summary>
	/// Environment index chosen by CheckLevelno. LoadmainScene uses it to pick the active
	/// Environments entry, the skybox and the skid-mark material. Levels that never set it keep 0.
	/// </summary>
	int modeno;
	public GameObject PausePannel;
	/// <summary>
	/// Filled-image bars; complete reads Player_health.fillAmount as the 0–1 health fraction for
	/// the health reward.
	/// </summary>
	public Image Player_health, reloader;
	public Image Player_healthMain, reloaderMain;
	public GameObject pivot_CamShake;
	public GameObject skull_anim;
	public bool act_skull;
	public Text repairhealth_text,airStrikes_text;
	public GameObject victory_Camera, victory_text;
	public bool encapsulation;

	public GameObject[] skidMarks;
	public Material[] skidMat;
	public GameObject[] levels;
	public GameObject gunRotationnBtn;
	/// <summary>
	/// Level number read from the LevelNo pref in CheckLevelno; nearly every branch in this class
	/// keys on it, with values 1 to 15.
	/// </summary>
	public int templvl;
	public GameObject Powers;
	/// <summary>
	/// Reward coins for the finished level. Update rebuilds it every frame while score is set, and
	/// addition or rewardedDouble then fixes the final figure.
	/// </summary>
	public int total_score;
	/// <summary>
	/// Coin balance read at Start; every write of the coins pref adds the reward on top of it.
	/// </summary>
	public int FinalScore;
	/// <summary>
	/// Set by complete and cleared by addition and rewardedDouble; while it is true, Update
	/// rewrites the coins pref every frame.
	/// </summary>
	private bool score;
	/// <summary>
	/// Static damage value, so it outlives scene reloads. It is set from the chosen tank's upgrade
	/// prefs in Start, and Update overrides it in levels 2 and 3 at certain enemy counts.
	/// </summary>
	public static int PlayerAttack;
	public GameObject fireOnTank, failCamera;
	public GameObject[] Enemies;
	public bool DonotGeneratePowers;
	/// <summary>
	/// Seconds that loading waits before revealing the level; it stays 0 unless the level's branch
	/// in CheckLevelno sets it.
	/// </summary>
	int loadingTime;
	public Light DirectionalLight;
	float x;
	/// <summary>
	/// Gates startVictoryWork so the victory sequence runs once. Level 7 clears it in CheckLevelno,
	/// so that level never gets the sequence.
	/// </summary>
	public bool vicCam = true;
	public GameObject[] OnVictoryTutObjs;
	public GameObject[] objs_L8_animation;
	public GameObject[] objs_L12_animation;
	/// <summary>
	/// Read by complete to open the first gameplay tutorial; checkLevelCompCond sets it only on
	/// level 1, just before complete checks it.
	/// </summary>
	public bool onceForMainTut;
	public GameObject[] GamePlay_MainTut;




	//Varibales for Tank Texture change
	public Mesh[] MeshesToBeChanged;
	/// <summary>
	/// OriginalMeshes[0] and [1] take both a mesh and a material, while [2] and [3] are skinned and
	/// take only a material; every AllTyresMeshes entry gets one shared material per tank.
	/// </summary>
	public GameObject[] OriginalMeshes, AllTyresMeshes;
	public Material[] TankMats;

	//Reward
	public float TimeLeft = 5.0f;
	/// <summary>
	/// Five reward slots, matched by index across the label, panel and coin-animation arrays: 0
	/// counts up to 1000, 1 is destroyed units, 2 is health, 3 is a fixed 200 and 4 is the total.
	/// </summary>
	public Text[] MissionCompletionReward;
	public GameObject[] MissionCompletionReward_Panel;
	public Image[] MissionCompleteCoinAnim;
	public GameObject[] animCoins;
	/// <summary>
	/// Flat part of the running reward formula in Update; the figures shown on the panels come from
	/// the loop counters instead.
	/// </summary>
	int  totalreward=1200;
	/// <summary>
	/// i, j, k and s are the counters of complete's reward loops. They keep their exit values so
	/// that addition and rewardedDouble can sum them.
	/// </summary>
	int  i,j,k,s,ads_coins=1000;


	/// <summary>
	/// Set in Awake; the "next" button branch reads templvl through it.
	/// </summary>
	public static GameManager instance = null;
	public GameObject[] demoPlanes;
	public GameObject victoriaJets;
	int presentTank;
	public GameObject[] flags;
	public GameObject Map;

	//Mission specific texts

	public GameObject CompletionBox;
	/// <summary>
	/// Lets Activate_CBox show the completion box only once, even though Update schedules it on
	/// every level 10 frame.
	/// </summary>
	bool once_CP_Activator;
	
	public Text timerText;
	public Text[] LevelObjsText;
	public Text totalObjs,objsremaining,slash;
	/// <summary>
	/// Objective totals shown in totalObjs. Every level from 2 to 15 except 8 and 12 reads index
	/// templvl − 2 (level 9 reads [7]); the end of the level 8 cutscene reads [1].
	/// </summary>
	public int[] totaltargetamount;
	public int remainingtargetamount;
	float temp_health;
	int final_health;


	//InternetConnectivityPannel
	public GameObject internetConnectivityPannel;
	/// <summary>
	/// Blocks repeat requests in Doublecoins; apart from Allbools, only a failed ad result in
	/// HandleShowResult clears it.
	/// </summary>
	bool isBtnPressed;


	//Ads
	static int Adcomplete, Adpause;


	//Analytics
	bool onceStart;


	//Awake function to tell game manager instance
		void Awake() 
		{
			instance = this;
			// The loading panels go up before the level is built; loading takes them down again.
			foreach ( GameObject loadobj in LoadingPannel) {
				loadobj.SetActive (true);
			}
			// Kept off during loading; loading turns it back on for every level except 1 and 2.
			ObjsTo_DeActive [17].SetActive (false);
			Map.SetActive (false);
			// Allbools and the fog reset come first, so what CheckLevelno sets below stays.
			RenderSettings.fog = false;
			Allbools ();
			// A coroutine runs up to its first yield at once, so CheckLevelno has already set
			// templvl, modeno, loadingTime and the fog values before Start runs.
			StartCoroutine (loading ());
		}
	//Awake ends here

	//Start here

		void Start () 
		{
			// Gameplay starts without the small banner; pause and the reward screen show it again.
			Ads_Manager.Instance.HideSmallAdmobBanner();

			// Time.timeScale carries over between scene loads, so it is reset to normal speed
			// here.
			Time.timeScale = 1;

			PlayerPrefs.GetInt ("LevelNo",MainManager.LevelPlayed);

			// popUpbtnl2 becomes 1 on every level start unless it already holds 3.
			if (PlayerPrefs.GetInt("popUpbtnl2") == 3) {
			} else {
				PlayerPrefs.SetInt ("popUpbtnl2", 1);
			}
			// The selected tank, 0 to 7. Any other value matches no branch, which leaves the
			// prefab's look and the previous PlayerAttack in place.
			presentTank = PlayerPrefs.GetInt ("presentTankPlayed");

			CheckCurrentTankToBeActive ();

			// The double-coins panel stays hidden unless the 2xcoins pref is 1, which the hangar
			// button sets.
			if (PlayerPrefs.GetInt ("2xcoins") != 1) {
				MissionCompletionReward_Panel [4].SetActive (false);
			}
			// Enemies stay off until loading finishes; loading turns them back on for every level
			// except 6.
			foreach (GameObject detEnemy in Enemies) {
				detEnemy.SetActive (false);
			}
			FinalScore = PlayerPrefs.GetInt ("coins");

			// Runs after CheckLevelno, so it applies the modeno, fog colour and light values that
			// the level chose.
			LoadmainScene ();

			// LoadmainScene has just switched on every ObjsToActive entry. Level 6 hides [14]
			// again until loading shows it after its 15-second wait.
			if (templvl == 6) {
				ObjsToActive [14].SetActive (false);
			}
			// Reads total_score as it stands at Start, before any reward from this play is
			// counted.
			checkCoinscollectedAnalytics ();
		}
	//Start ends here

	//All Bools
		void Allbools()
		{
			// Resets every per-load flag to its start state. DonotGeneratePowers starts true here,
			// and only level 2 clears it.
			onceStart = true;
			onceForMainTut = false;
			score = false;
			once_CP_Activator = true;
			DonotGeneratePowers = true;
			vicCam = true;
			act_skull = false;
			isBtnPressed = false;
			encapsulation = false;
		}
	//All bools

	//Loading stage
		IEnumerator loading()
		{
			CheckLevelno ();
			// Waits the level's loadingTime in seconds, for example 10 for level 3 or 15 for
			// levels 5, 6 and 8; when no level matches, the wait is 0.
			yield return new WaitForSeconds (loadingTime);
			// The [17] switch and LevelSounds sit inside this loop, so they run once per loading
			// panel.
			foreach ( GameObject loadobj in LoadingPannel) {
				loadobj.SetActive (false);
				if (templvl != 2 && templvl !=1) {
					ObjsTo_DeActive [17].SetActive (true);
				}
				LevelSounds ();
			}
			Map.SetActive (true);
			// Level 6 leaves Enemies off at this point; the resume branch of AllGPFunctions turns
			// them on for any level.
			if (templvl != 6) {
				foreach (GameObject detEnemy in Enemies) {
					detEnemy.SetActive (true);
				}
			}
			// Shown for every level once loading ends, which also undoes the level 6 hide done in
			// Start.
			ObjsToActive [14].SetActive (true);
			ObjsToActive [15].SetActive (true);
		}
	//Loading stage



	//CHeck Current Tank to be active
		void CheckCurrentTankToBeActive()
		{
			// At most one branch matches. Each one applies hull materials and meshes, a tyre
			// material, the tank's attack value and one flag. Tank 0 uses TankMats[0] for hull and
			// tyres, TankMats[2] for the skinned parts, and meshes [0] and [1].
			if (presentTank == 0) {
				CheckAttackConTank1 ();

				OriginalMeshes [0].GetComponent<Renderer> ().material = TankMats [0];
				OriginalMeshes [1].GetComponent<Renderer> ().material = TankMats [0];
				OriginalMeshes [2].GetComponent<SkinnedMeshRenderer> ().material = TankMats [2];
				OriginalMeshes [3].GetComponent<SkinnedMeshRenderer> ().material = TankMats [2];

				OriginalMeshes [0].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [0];
				OriginalMeshes [1].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [1];

				foreach(GameObject AllTyresMat in AllTyresMeshes){
					AllTyresMat.GetComponent<Renderer> ().material = TankMats [0];
				}
				flags [1].SetActive (true);
			}
			// Tank 1 keeps the prefab's own meshes and materials and only sets its attack value
			// and flags[0].
			if (presentTank == 1) {
				CheckAttackConTank2 ();
				flags [0].SetActive (true);

			}
			// From tank 2 on, the skinned parts use TankMats[3], the tyres TankMats[1], and the
			// hulls MeshesToBeChanged[2 × (presentTank − 1)] plus the next entry: tank 2 takes [2]
			// and [3], tank 7 takes [12] and [13].
			if (presentTank == 2) {
				OriginalMeshes [0].GetComponent<Renderer> ().material = TankMats [1];
				OriginalMeshes [1].GetComponent<Renderer> ().material = TankMats [1];
				OriginalMeshes [2].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];
				OriginalMeshes [3].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];

				OriginalMeshes [0].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [2];
				OriginalMeshes [1].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [3];

				foreach(GameObject AllTyresMat1 in AllTyresMeshes){
					AllTyresMat1.GetComponent<Renderer> ().material = TankMats [1];
				}

				CheckAttackConTank3 ();

				flags [2].SetActive (true);

			}
			// Tanks 3 to 7 use hull material TankMats[presentTank + 2] (tank 5 uses [7]), and all
			// of them share flags[2] with tank 2.
			if (presentTank == 3) {
				OriginalMeshes [0].GetComponent<Renderer> ().material = TankMats [5];
				OriginalMeshes [1].GetComponent<Renderer> ().material = TankMats [5];
				OriginalMeshes [2].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];
				OriginalMeshes [3].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];

				OriginalMeshes [0].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [4];
				OriginalMeshes [1].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [5];

				foreach(GameObject AllTyresMat2 in AllTyresMeshes){
					AllTyresMat2.GetComponent<Renderer> ().material = TankMats [1];
				}
				CheckAttackConTank4 ();
				flags [2].SetActive (true);

			} 
			if (presentTank == 4) {

				OriginalMeshes [0].GetComponent<Renderer> ().material = TankMats [6];
				OriginalMeshes [1].GetComponent<Renderer> ().material = TankMats [6];
				OriginalMeshes [2].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];
				OriginalMeshes [3].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];

				OriginalMeshes [0].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [6];
				OriginalMeshes [1].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [7];

				foreach(GameObject AllTyresMat3 in AllTyresMeshes){
					AllTyresMat3.GetComponent<Renderer> ().material = TankMats [1];
				}
				CheckAttackConTank5 ();
				flags [2].SetActive (true);

			}
			if (presentTank == 5) {
				OriginalMeshes [0].GetComponent<Renderer> ().material = TankMats [7];
				OriginalMeshes [1].GetComponent<Renderer> ().material = TankMats [7];
				OriginalMeshes [2].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];
				OriginalMeshes [3].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];

				OriginalMeshes [0].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [8];
				OriginalMeshes [1].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [9];

				foreach(GameObject AllTyresMat4 in AllTyresMeshes){
					AllTyresMat4.GetComponent<Renderer> ().material = TankMats [1];
				}
				CheckAttackConTank6 ();
				flags [2].SetActive (true);
			}
			if (presentTank == 6) {
				OriginalMeshes [0].GetComponent<Renderer> ().material = TankMats [8];
				OriginalMeshes [1].GetComponent<Renderer> ().material = TankMats [8];
				OriginalMeshes [2].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];
				OriginalMeshes [3].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];

				OriginalMeshes [0].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [10];
				OriginalMeshes [1].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [11];

				foreach(GameObject AllTyresMat5 in AllTyresMeshes){
					AllTyresMat5.GetComponent<Renderer> ().material = TankMats [1];
				}
				CheckAttackConTank7 ();
				flags [2].SetActive (true);
			}
			if (presentTank == 7) {
				OriginalMeshes [0].GetComponent<Renderer> ().material = TankMats [9];
				OriginalMeshes [1].GetComponent<Renderer> ().material = TankMats [9];
				OriginalMeshes [2].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];
				OriginalMeshes [3].GetComponent<SkinnedMeshRenderer> ().material = TankMats [3];

				OriginalMeshes [0].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [12];
				OriginalMeshes [1].GetComponent<MeshFilter> ().mesh = MeshesToBeChanged [13];

				foreach(GameObject AllTyresMat6 in AllTyresMeshes){
					AllTyresMat6.GetComponent<Renderer> ().material = TankMats [1];
				}
				CheckAttackConTank8 ();
				flags [2].SetActive (true);
			}
		}
	//CHeck Current Tank to be active


	void Update () 
	{
			// Between complete and addition this keeps the coins pref at total_score + FinalScore.
			// The board gets the previous frame's total, because total_score is recomputed after
			// both writes.
			if (score) {
				Coin_board.coins_counter = total_score;
				PlayerPrefs.SetInt ("coins", total_score + FinalScore);

				// Running figure of 1200 plus health percent plus destroyed units, for example
				// 1200 + 73 + 250 = 1523; addition replaces it with the counted total.
				total_score = totalreward + final_health + Complete.final_destroyedunits;
			}


			// A full bar turns the tank fire effect off. Unity clamps fillAmount to 1, which is
			// the value repairPlayerHealth and LoadmainScene leave.
			if (Player_health.fillAmount == 1.0f) {
				fireOnTank.SetActive (false);
			}
			if (Player_healthMain.fillAmount == 1.0f) {
				fireOnTank.SetActive (false);
			}

		// Called every frame, so in levels 2 and 3 these overwrite PlayerAttack whenever the enemy
		// count matches.
		checkDemoLevelConditionForshootingL2 ();
		checkDemoLevelConditionForshootingL3 ();

		// Schedules Activate_CBox 10 seconds ahead on every level 10 frame; once_CP_Activator
		// limits the effect to a single activation.
		if (templvl == 10) {
			Invoke ("Activate_CBox", 10f);
		}
	}

	void Activate_CBox()
	{
		// Shows the completion box once two or fewer enemies remain, then clears the flag so the
		// later scheduled calls do nothing.
		if (Complete.EnemyCount <= 2 && once_CP_Activator == true) {
			CompletionBox.SetActive (true);
			once_CP_Activator = false;
		}
	}

	
	
	//Mainscene realted funcitons
	void LoadmainScene()
	{
		PowerGenerator.checkPowersPrefs();
		BGMusicScript.Instance.play();

			Player_health = Player_health.GetComponent<Image> ();
			Player_healthMain = Player_healthMain.GetComponent<Image> ();
			reloader = reloader.GetComponent<Image> ();

			// Image.fillAmount is clamped to the 0–1 range, so 100 leaves both bars full, which is
			// what Update's equality test with 1.0 sees.
			Player_health.fillAmount = 100;
			Player_healthMain.fillAmount = 100;


			pivot_CamShake.GetComponent<Animation> ();

			AllPannels[3].SetActive (false);

			// Levels 1, 2 and 8 keep ObjsToActive as the scene has them; every other level
			// switches all entries on.
			if (templvl != 1 && templvl != 2 && templvl !=8) {
				foreach(GameObject ObjstoAc in ObjsToActive)
				{
					ObjstoAc.SetActive (true);
				}
			}
			// modeno picks one of three environments. Mode 0 sets the light to 0.5; mode 1
			// overwrites the fog colour string and keeps CheckLevelno's light value; mode 2 ends
			// with the light at 0.5 and fog off.
			if(modeno == 0)
			{
				Environments[0].SetActive (true);
				Environments[1].SetActive (false);
				Environments[2].SetActive (false);
				directionalIntensity = 0.5f;
			}
			else if( modeno == 1)
			{
				Environments[0].SetActive (false);
				Environments[1].SetActive (true);
				Environments[2].SetActive (false);
				tempFogColor = "#BCBCBCFF";
			}
			else if (modeno == 2)
			{
				Environments[0].SetActive (false);
				Environments[1].SetActive (false);
				Environments[2].SetActive (true);
				directionalIntensity = 0.4f;
				directionalIntensity = 0.5f;
				RenderSettings.fog = false;
			}
			// Skyboxes and skidMat need an entry for each modeno in use, indexes 0 to 2.
			RenderSettings.skybox = Skyboxes [modeno];
			// Parses whichever hex string tempFogColor holds after CheckLevelno and the branch
			// above: levels 4 to 6 keep their own string, while mode 1 levels end with the mode 1
			// string.
			ColorUtility.TryParseHtmlString (tempFogColor, out fogcolor);
			RenderSettings.fogColor = fogcolor;
			directional_intensity.intensity = directionalIntensity;
			// Both skid-mark renderers share the material for the current mode.
			skidMarks [1].GetComponent<Renderer> ().material = skidMat [modeno];
			skidMarks [0].GetComponent<Renderer> ().material = skidMat [modeno];
	}
	
	/// <summary>
	/// Single entry point for the gameplay UI buttons, chosen by an exact string match on pause,
	/// resume, retry, home, next or hanger.
	/// </summary>
	public void AllGPFunctions(string functionName)
	{
		if (functionName == "pause") 
		{
			// Pause freezes time, shows the pause panel, and hides the enemies, every
			// ObjsTo_DeActive entry and the map; resume reverses each of these steps.
			Time.timeScale = 0f;
			AllPannels [0].SetActive (true);
			foreach (GameObject detEnemy in Enemies) {
				detEnemy.SetActive (false);
			}
			foreach (GameObject DeactiveObjs in ObjsTo_DeActive) {
				DeactiveObjs.SetActive (false);
			}
			Map.SetActive (false);
			SoundMenager.Singlton.buttonclick.Play();
			BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0;



			Ads_Manager.Instance.ShowSmallAdmobBanner ();

			// Adpause is static, so it counts across reloads: every second pause calls
			// Show_Unity_Admob, then the count starts over.
			Adpause++;
			if (Adpause ==2) {
				Ads_Manager.Instance.Show_Unity_Admob ();
				Adpause = 0;
			}
		} 
		else if (functionName == "resume") 
		{
			Time.timeScale = 1;
			foreach (GameObject ActiveObjs in ObjsTo_DeActive) {
				ActiveObjs.SetActive (true);
				AllPannels [0].SetActive (false);
			}
			Map.SetActive (true);
			foreach (GameObject detEnemy in Enemies) {
				detEnemy.SetActive (true);
			}
			SoundMenager.Singlton.buttonclick.Play();
			BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0;

			Ads_Manager.Instance.HideSmallAdmobBanner();
		}
		else if (functionName == "retry") 
		{
			// Retry shows the loading panels again and reloads the current scene; the new scene's
			// Awake rebuilds the level from the same LevelNo pref.
			Time.timeScale =1;
			foreach (GameObject loadobj in LoadingPannel) {
				loadobj.SetActive (true);
				ObjsTo_DeActive[17].SetActive(false);
			}
			StartCoroutine (loading ());
			Application.LoadLevel (Application.loadedLevel);
			BGMusicScript.Instance.GetComponent<AudioSource> ().enabled = true;

			SoundMenager.Singlton.buttonclick.Play();
			BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0;

			Ads_Manager.Instance.HideSmallAdmobBanner();
		}
		else if (functionName == "home")
		{
			Time.timeScale = 1;
			SceneManager.LoadScene ("Main");
			BGMusicScript.Instance.GetComponent<AudioSource> ().enabled = true;

			SoundMenager.Singlton.buttonclick.Play();
			BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0;
			AnalyticsEvent.LevelQuit (templvl);
		}
		else if (functionName == "next") 
		{
			// Next raises LevelNo by one and reloads this scene, so CheckLevelno picks up the new
			// level; from level 15 it goes to the Main scene and leaves LevelNo unchanged.
			if (instance.templvl != 15) {
				Time.timeScale =1;
				int LevelPlayd=PlayerPrefs.GetInt("LevelNo");
				PlayerPrefs.SetInt("LevelNo",LevelPlayd+1);
				Application.LoadLevel (Application.loadedLevel);
				BGMusicScript.Instance.GetComponent<AudioSource> ().enabled = true;

				SoundMenager.Singlton.buttonclick.Play();
				BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0;

			} else {
				Time.timeScale = 1;
				SceneManager.LoadScene ("Main");
				BGMusicScript.Instance.GetComponent<AudioSource> ().enabled = true;

				SoundMenager.Singlton.buttonclick.Play();
				BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0;
			}
				Ads_Manager.Instance.HideSmallAdmobBanner();
		}
		else if (functionName == "hanger") 
		{
			// Hangar sets the 2xcoins pref so the next level shows the double-coins panel, and
			// sets hasCPDisplayed to 1 unless it already holds 3, before loading Main.
			Time.timeScale = 1;
			if (PlayerPrefs.GetInt ("hasCPDisplayed") != 3) {
				PlayerPrefs.SetInt ("hasCPDisplayed", 1);
			}
			PlayerPrefs.SetInt ("2xcoins", 1);
			SceneManager.LoadScene ("Main");
		}
		// Shared tail that runs for every functionName, including names no branch above handles.
		BGMusicScript.Instance.GetComponent<AudioSource> ().enabled = true;
		SoundMenager.Singlton.buttonclick.Play();
		BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0;
	}
	
	
	/// <summary>
	/// Refills both health bars by spending one stored repair and saves the new count to the
	/// Healths pref; with none left it only plays the click.
	/// </summary>
	public void repairPlayerHealth()
	{
		SoundMenager.Singlton.buttonclick.Play();	
		if (PowerGenerator.healths != 0) {

			Player_health.fillAmount = 100;
			Player_healthMain.fillAmount = 100;
			PowerGenerator.healths--;
			repairhealth_text.text = PowerGenerator.healths.ToString();
			PlayerPrefs.SetInt("Healths",PowerGenerator.healths);
		}
		// Checked after the decrement, so the label turns white as soon as the last repair is
		// used.
		if (PowerGenerator.healths == 0) {
			repairhealth_text.color = Color.white;
		}
		// Logged on every press in level 3 while one enemy is left, whether or not a repair was
		// available.
		if(templvl == 3 && Complete.EnemyCount == 1){
			AnalyticsEvent.TutorialStep (7);
		}
	}
	
	
	/// <summary>
	/// Level 1 plays the getPos clip, levels 2 to 15 play the orderrecieved clip, and any other
	/// number plays nothing.
	/// </summary>
	void LevelSounds()
	{
		if(templvl == 1) 
		{ 
			SoundMenager.Singlton.getPos.Play();
		}
		if(templvl == 2 || templvl == 3 || templvl == 4 || templvl == 5 || templvl == 6 || templvl == 7 || templvl == 8 || templvl == 9 || templvl == 10 || templvl == 11 || templvl == 12 || templvl == 13 || templvl == 14 || templvl ==15)
		{ 
			SoundMenager.Singlton.orderrecieved.Play();
		}
	}


	/// <summary>
	/// Finished and skipped ads both log an ad completion; only a failure re-arms the double-coins
	/// button.
	/// </summary>
	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:
			AnalyticsEvent.AdComplete(true);
			break;
		case ShowResult.Skipped:
			AnalyticsEvent.AdComplete(true);
			break;
		case ShowResult.Failed:
			isBtnPressed = false;
			break;
		}
	}


	


	/// <summary>
	/// Sets up the level named by the LevelNo pref: visibility of scene objects, the tank's spawn
	/// pose, fog, the loading delay and the objective text, then starts the analytics coroutine.
	/// The branches are separate ifs, and at most one of them matches.
	/// </summary>
	void CheckLevelno()
	{
		// With no LevelNo saved this is 0: levels[0] is shown and no branch matches, so
		// loadingTime and modeno stay 0.
		templvl = PlayerPrefs.GetInt ("LevelNo");

		levels [templvl].SetActive (true);

		// Levels 1 and 2 first turn off every ObjsTo_DeActive entry, then turn back on only [3],
		// [12] and [21].
		if (templvl == 1) {
			modeno = 1;
			tempFogColor = "#BCBCBCFF";
			RenderSettings.fogDensity = 0.006f;
			RenderSettings.fog = true;
			directionalIntensity = 0.4f;
			foreach (GameObject deobj in ObjsTo_DeActive) {
				deobj.SetActive (false);
			}
			ObjsTo_DeActive [3].SetActive (true);
			ObjsTo_DeActive [12].SetActive (true);
			ObjsTo_DeActive [4].SetActive (false);
			ObjsTo_DeActive [21].SetActive (true);
			Rtc_Tank.transform.position = levelpos [0].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, 103f, 0);
			loadingTime = 2;
			// Level 1 turns off enemy highlighting on the tank camera and starts the demo planes
			// and their sound timeline.
			RtcCamera.GetComponent<HighlightEnemy>().enabled = false;
			demoPlanes[0].SetActive (true);
			demoPlanes[1].SetActive (true);
			LevelObjsText[0].GetComponent<Text>().enabled = true;
			StartCoroutine (Levelstartservices());
			StartCoroutine (demoplanesounds());

		}
		if (templvl == 2) {
			loadingTime = 1;
			// The only place in this class that clears DonotGeneratePowers.
			DonotGeneratePowers = false;
			modeno = 1;
			tempFogColor = "#BCBCBCFF";
			RenderSettings.fogDensity = 0.006f;
			RenderSettings.fog = true;
			foreach (GameObject deobj in ObjsTo_DeActive) {
				deobj.SetActive (false);
			}
			ObjsTo_DeActive [3].SetActive (true);
			ObjsTo_DeActive [12].SetActive (true);
			ObjsTo_DeActive [4].SetActive (false);
			ObjsTo_DeActive [21].SetActive (true);
			Rtc_Tank.transform.position = levelpos [1].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -383.9f, 0);
			loadingTime = 1;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			// The objective counter is the total, a slash and the remaining count; here only the
			// total is filled in.
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [0].ToString();
			PlayerPrefs.SetInt ("enableScroll", 1);

			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 2 ENDS HERE==================================================

		// Level 3 turns on the listed objects without clearing the others, so every other
		// ObjsTo_DeActive entry keeps its state from the scene or from Awake.
		if (templvl == 3) {
			modeno = 1 ;
			tempFogColor = "#BCBCBCFF";
			RenderSettings.fog = true;
			ObjsTo_DeActive [3].SetActive (true);
			ObjsTo_DeActive [12].SetActive (true);
			ObjsTo_DeActive [4].SetActive (true);
			ObjsTo_DeActive [17].SetActive (true);
			Rtc_Tank.transform.position = levelpos [2].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -257.317f, 0);
			loadingTime = 10;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [1].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 3 ENDS HERE==================================================


		// Levels 4 to 6 set no modeno, so LoadmainScene uses mode 0 with its 0.5 light and keeps
		// the fog colour string each of them sets.
		if (templvl == 4) {
			RenderSettings.fog = true;
			tempFogColor = "#635555FF";
			// Position and rotation are set inside the loop once per entry, which gives the same
			// result as setting them once.
			foreach ( GameObject Deactobj in ObjsTo_DeActive ) {
				Deactobj.SetActive (true);
				Rtc_Tank.transform.position = levelpos [3].transform.position;
				Rtc_Tank.transform.rotation = Quaternion.Euler (0, -272, 0);
			}
			loadingTime = 5;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [2].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 4 ENDS HERE==================================================

		if (templvl == 5) {
			RenderSettings.fog = true;
			tempFogColor = "#635555FF";
			foreach ( GameObject Deactobj in ObjsTo_DeActive )
			{
				Deactobj.SetActive (true);
				Rtc_Tank.transform.position = levelpos [4].transform.position;
				Rtc_Tank.transform.rotation = Quaternion.Euler (0, -274.66f, 0);
			}
			loadingTime = 15;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [3].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 5 ENDS HERE==================================================

		// Level 6 sets no rotation, so the tank keeps the rotation it already has when moved to
		// levelpos[5].
		if (templvl == 6) {
			
			RenderSettings.fog = true;
			tempFogColor = "#635555";
			RenderSettings.fogDensity = 0.001f;
			foreach ( GameObject Deactobj in ObjsTo_DeActive ) {
				Deactobj.SetActive (true);
				Rtc_Tank.transform.position = levelpos [5].transform.position;
			}
			loadingTime = 15;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [4].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 6 ENDS HERE==================================================



		// Clearing vicCam here means startVictoryWork only records the unlock for level 7, with no
		// victory camera or reward count.
		if (templvl == 7) 
		{
			modeno = 2;
			vicCam = false;
			foreach(GameObject Deactobj in ObjsTo_DeActive)
			{
				Deactobj.SetActive (true);
				Rtc_Tank.transform.position=levelpos[6].transform.position;
			}
			loadingTime = 12;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [5].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 7 ENDS HERE==================================================

		// Level 8 hides every ObjsTo_DeActive entry and shows no objective text yet;
		// LevelsAnimControl plays a cutscene, and waitForLevel restores both afterwards.
		if (templvl == 8) {
			modeno = 2;
			loadingTime = 15;

			foreach(GameObject Deactobj in ObjsTo_DeActive)
			{
				Deactobj.SetActive (false);
			}
			Rtc_Tank.transform.position = levelpos[7].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -90, 0);
			// Levels 8, 9 and 12 set the static EnemyShooting.enemyTeritory, and nothing in this
			// class sets it back.
			EnemyShooting.enemyTeritory = true;
			StartCoroutine(LevelsAnimControl());
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 8 ENDS HERE==================================================


		if (templvl == 9) 
		{
			EnemyShooting.enemyTeritory = true;
			modeno = 2;
			foreach(GameObject Deactobj in ObjsTo_DeActive)
			{
				Deactobj.SetActive (true);
				Rtc_Tank.transform.position=levelpos[8].transform.position;
			}
			loadingTime = 8;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [7].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 9 ENDS HERE==================================================


		// Levels 10 and 11 differ only in spawn pose and objective total; level 10 also gets the
		// completion box from Update.
		if (templvl == 10) {
			modeno = 1;
			tempFogColor = "#BCBCBCFF";
			RenderSettings.fogDensity = 0.006f;
			RenderSettings.fog = true;
			directionalIntensity = 0.4f;
			foreach(GameObject Deactobj in ObjsTo_DeActive)
			{
				Deactobj.SetActive (true);
				Rtc_Tank.transform.position = levelpos[9].transform.position;
			}
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -214.506f, 0);
			loadingTime = 5;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [8].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 10 ENDS HERE==================================================

		if (templvl == 11) {
			modeno = 1;
			tempFogColor = "#BCBCBCFF";
			RenderSettings.fogDensity = 0.006f;
			RenderSettings.fog = true;
			directionalIntensity = 0.4f;
			foreach(GameObject Deactobj in ObjsTo_DeActive)
			{
				Deactobj.SetActive (true);
				Rtc_Tank.transform.position = levelpos[10].transform.position;
			}
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -190f, 0);
			loadingTime = 5;
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [9].ToString();
			StartCoroutine (Levelstartservices());

		}//=======================================================================LEVEL 11 ENDS HERE==================================================

		// Level 12 has no objective text; its cutscene leads into the countdown Timer instead.
		if (templvl == 12) {
			modeno = 1;
			tempFogColor = "#BCBCBCFF";
			loadingTime = 5;
			RenderSettings.fogDensity = 0.004f;
			RenderSettings.fog = true;
			directionalIntensity = 0.4f;

			foreach ( GameObject Deactobj in ObjsTo_DeActive ) {
				Deactobj.SetActive (false);
			}
			Rtc_Tank.transform.position = levelpos [11].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -190f, 0);
			StartCoroutine(LevelsAnimControl());
			StartCoroutine (Levelstartservices());
		
		}//=======================================================================LEVEL 12 ENDS HERE==================================================

		// Levels 13 to 15 use mode 0, which keeps the fog set here but overrides the light to 0.5.
		if (templvl == 13) {
			modeno = 0;
			tempFogColor = "#BCBCBCFF";
			loadingTime = 5;
			RenderSettings.fogDensity = 0.002f;
			RenderSettings.fog = true;
			directionalIntensity = 0.4f;

			foreach ( GameObject Deactobj in ObjsTo_DeActive ) {
				Deactobj.SetActive (true);
			}
			Rtc_Tank.transform.position = levelpos [12].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -248f, 0);
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [11].ToString();
			StartCoroutine (Levelstartservices());
		}//=======================================================================LEVEL 13 ENDS HERE==================================================

		if (templvl == 14) {
			modeno = 0;
			tempFogColor = "#BCBCBCFF";
			loadingTime = 5;
			RenderSettings.fogDensity = 0.001f;
			RenderSettings.fog = true;
			directionalIntensity = 0.4f;

			foreach ( GameObject Deactobj in ObjsTo_DeActive ) {
				Deactobj.SetActive (true);
			}
			Rtc_Tank.transform.position = levelpos [13].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -328f, 0);
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [12].ToString();
			StartCoroutine (Levelstartservices());
		}//=======================================================================LEVEL 14 ENDS HERE==================================================



		if (templvl == 15) {
			modeno = 0;
			tempFogColor = "#BCBCBCFF";
			loadingTime = 5;
			RenderSettings.fogDensity = 0.001f;
			RenderSettings.fog = true;
			directionalIntensity = 0.4f;

			foreach ( GameObject Deactobj in ObjsTo_DeActive ) {
				Deactobj.SetActive (true);
			}
			Rtc_Tank.transform.position = levelpos [14].transform.position;
			Rtc_Tank.transform.rotation = Quaternion.Euler (0, -180f, 0);
			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			totalObjs.text = totaltargetamount [13].ToString();
			StartCoroutine (Levelstartservices());
		}//=======================================================================LEVEL 15 ENDS HERE==================================================

	}

	/// <summary>
	/// Waits three seconds, then logs LevelStart for the current level; levels 1 to 3 also log a
	/// TutorialStart.
	/// </summary>
	IEnumerator Levelstartservices(){
		yield return new WaitForSeconds (3);
		// Clearing onceStart keeps it to one LevelStart per load.
		if (templvl == 1 && onceStart == true) {
			AnalyticsEvent.LevelStart (1);
			AnalyticsEvent.TutorialStart ("1");
			onceStart = false;
		}
		if (templvl == 2 && onceStart == true) {
			AnalyticsEvent.LevelStart (2);
			AnalyticsEvent.TutorialStart ("2");
			onceStart = false;
		}
		if (templvl == 3 && onceStart == true) {
			AnalyticsEvent.LevelStart (3);
			AnalyticsEvent.TutorialStart ("3");
			onceStart = false;
		}
		if (templvl == 4 && onceStart == true) {
			AnalyticsEvent.LevelStart (4);
			onceStart = false;
		}
		if (templvl == 5 && onceStart == true) {
			AnalyticsEvent.LevelStart (5);
			onceStart = false;
		}
		if (templvl == 6 && onceStart == true) {
			AnalyticsEvent.LevelStart (6);
			onceStart = false;
		}
		if (templvl == 7 && onceStart == true) {
			AnalyticsEvent.LevelStart (7);
			onceStart = false;
		}
		if (templvl == 8 && onceStart == true) {
			AnalyticsEvent.LevelStart (8);
			onceStart = false;
		}
		if (templvl == 9 && onceStart == true) {
			AnalyticsEvent.LevelStart (9);
			onceStart = false;
		}
		if (templvl == 10 && onceStart == true) {
			AnalyticsEvent.LevelStart (10);
			onceStart = false;
		}
		if (templvl == 11 && onceStart == true) {
			AnalyticsEvent.LevelStart (11);
			onceStart = false;
		}
		if (templvl == 12 && onceStart == true) {
			AnalyticsEvent.LevelStart (12);
			onceStart = false;
		}
		if (templvl == 13 && onceStart == true) {
			AnalyticsEvent.LevelStart (13);
			onceStart = false;
		}
		if (templvl == 14 && onceStart == true) {
			AnalyticsEvent.LevelStart (14);
			onceStart = false;
		}
		if (templvl == 15 && onceStart == true) {
			AnalyticsEvent.LevelStart (15);
			onceStart = false;
		}
	}

	/// <summary>
	/// Cutscene driver for levels 8 and 12. Both hide the tank camera, its enemy highlight and
	/// ObjsTo_DeActive[17] while the cutscene plays, then hand off to waitForLevel. Level 8 starts
	/// after 15 seconds, level 12 after 5.
	/// </summary>
	IEnumerator LevelsAnimControl()
	{
		if (templvl == 8) {
			yield return new WaitForSeconds (15);
			RtcCamera.GetComponent<Camera>().enabled = false;
			ObjsTo_DeActive [17].SetActive (false);

			RtcCamera.GetComponent<HighlightEnemy>().enabled = false;
			foreach(GameObject objs_L8_anim in objs_L8_animation)
			{
				objs_L8_anim.SetActive (true);
			}
			StartCoroutine (waitForLevel ());
		}else if (templvl == 12) {
			// Set again before the wait, in addition to the value CheckLevelno already gave level
			// 12.
			EnemyShooting.enemyTeritory = true;

			yield return new WaitForSeconds (5);
			RtcCamera.GetComponent<Camera>().enabled = false;
			ObjsTo_DeActive [17].SetActive (false);
			RtcCamera.GetComponent<HighlightEnemy>().enabled = false;
			objs_L12_animation [0].SetActive (true);

			yield return new WaitForSeconds (5);

			// Five seconds after [0], the second and third level 12 cutscene objects join it.
			objs_L12_animation [1].SetActive(true);
			objs_L12_animation [2].SetActive(true);

			StartCoroutine(waitForLevel());
		}
	}

	/// <summary>
	/// Ends the cutscene and restores the tank camera, its highlight and every ObjsTo_DeActive
	/// entry: level 8 after a further 17 seconds (32 from load), level 12 after 10 more (20 from
	/// load).
	/// </summary>
	IEnumerator waitForLevel()
	{
		if (templvl == 8) {
			yield return new WaitForSeconds (17);
			foreach(GameObject objs_L8_anim in objs_L8_animation)
			{
				objs_L8_anim.SetActive (false);
			}
			foreach (GameObject Deactobj in ObjsTo_DeActive) {
				Deactobj.SetActive (true);
			}
			ObjsTo_DeActive [17].SetActive (true);
			RtcCamera.GetComponent<Camera>().enabled = true;

			RtcCamera.GetComponent<HighlightEnemy>().enabled = true;

			LevelObjsText[1].GetComponent<Text>().enabled = true;
			totalObjs.GetComponent<Text>().enabled = true;
			objsremaining.GetComponent<Text>().enabled = true;
			slash.GetComponent<Text>().enabled = true;
			// Level 8 shows totaltargetamount[1], the same total that level 3 uses.
			totalObjs.text = totaltargetamount [1].ToString();
		} else if (templvl == 12) {
			yield return new WaitForSeconds (10);
			foreach(GameObject objs_L12_anim in objs_L12_animation)
			{
				objs_L12_anim.SetActive (false);
			}
			// Every level 12 cutscene object is hidden first, then [2] to [4] are switched back on
			// for the timed part.
			objs_L12_animation [2].SetActive(true);
			objs_L12_animation [3].SetActive(true);
			objs_L12_animation [4].SetActive(true);

			foreach (GameObject Deactobj in ObjsTo_DeActive) {
				Deactobj.SetActive (true);
			}
			ObjsTo_DeActive [17].SetActive (true);
			RtcCamera.GetComponent<Camera>().enabled = true;

			RtcCamera.GetComponent<HighlightEnemy>().enabled = true;

			// Only level 12 starts the countdown, so Timer and its win and fail paths run only in
			// that level.
			timerText.GetComponent<Text> ().enabled = true;
			StartCoroutine (Timer());

		}
	}


/// <summary>
/// This ticks every 2 seconds and restarts itself until a fail, taking 0.5 off TimeLeft per tick. From
/// the default 5.0 it reaches zero after 10 ticks, about 20 seconds.
/// </summary>
IEnumerator Timer()
{
	yield return new WaitForSeconds(2);
	 // Time running out with at most eight enemies left is a win: the enemies are shown again and
	 // the victory sequence starts. Exactly nine left is a fail.
	 if (TimeLeft <= 0 && Complete.EnemyCount <= 8) {

			timerText.GetComponent<Text>().enabled = false;
		foreach(GameObject detEnemy in Enemies){
			detEnemy.SetActive (true);
		}
			startVictoryWork ();
		}
	else if ((TimeLeft <= 0 && Complete.EnemyCount == 9)) {
			timerText.GetComponent<Text>().enabled = false;
			foreach(GameObject detEnemy in Enemies){
				detEnemy.SetActive (false);
			}
			RTC_UIDragController.aimpressed = false;

			EbulletExplusion.instance.activeFail();
			// The failed level's countdown ends here, so the fail runs once.
			yield break;

		}
		// The label shows the value after this tick, for example 4.5 after the first tick.
		TimeLeft -= 0.5f;
		timerText.text = (TimeLeft).ToString ();
		// A new Timer is started on every tick but a fail's. Only StopAllCoroutines in addition
		// ends the chain after a win.
		StartCoroutine (Timer ());
}

	/// <summary>
	/// Records the unlock and, once per level, starts the victory sequence: it stops the engine,
	/// hides the gameplay objects and the tank camera, and switches to the victory camera before
	/// starting the victory coroutine.
	/// </summary>
	public void startVictoryWork()
	{
		// LockOpened only grows: finishing level 4 stores 5 unless a higher value is already
		// saved.
		if(templvl + 1 >= PlayerPrefs.GetInt("LockOpened"))
				{
					PlayerPrefs.SetInt("LockOpened" , templvl + 1);
				}
				if (vicCam == true) {
					encapsulation = true;
					foreach(GameObject OnVictoryObjs in OnVictoryTutObjs)
					{
						OnVictoryObjs.SetActive (false);
					}
					// Fog is forced on for the victory shot in every level except 8 and 9.
					if (templvl != 8 && templvl != 9) {
						RenderSettings.fog = true;
					
					}
					Rtc_Tank.GetComponent<RTC_TankController> ().engineRunning = false;

					foreach (GameObject Deactobj in ObjsTo_DeActive) {
						Deactobj.SetActive (false);
						vicCam = false;

						// Levels 6 and 9 also hide ObjsToActive[14] and [15] and the conveyor
						// warning text; this runs inside the loop, once per ObjsTo_DeActive entry.
						if (templvl == 6 || templvl == 9) {
							ObjsToActive [14].SetActive (false);
							ObjsToActive [15].SetActive (false);
							ConveyControl.instance.WarningTxt.SetActive (false);
						}
					}
					RtcCamera.SetActive (false ); 
					victory_Camera.SetActive (true);
					vicCam = false;
					gunRotationnBtn.SetActive (false);

					SoundMenager.Singlton.v_pannels.Play ();
				
					SoundMenager.Singlton.v_planes.Play ();
					StartCoroutine (victory ());


				}
	}
	
	
	
	//demosoundoutputs
	IEnumerator demoplanesounds()
	{
		// Plays the demo aircraft clip 4.5 and 7.8 seconds after level 1 loads.
		yield return new WaitForSeconds (4.5f);
		SoundMenager.Singlton.demoaircraft.Play ();
		yield return new WaitForSeconds (3.3f);
		SoundMenager.Singlton.demoaircraft.Play ();
	}
	//demosoundoutputs
	
	//Victorycam work
	IEnumerator victory()
	{
		// Victory timeline: the jets appear at 2 s, the text and partly spatial music at 4 s, and
		// the reward screen starts at 5.2 s.
		yield return new WaitForSeconds (2);
		victoriaJets.SetActive (true);
		yield return new WaitForSeconds (2);
		victory_text.SetActive (true);
		BGMusicScript.Instance.GetComponent<AudioSource> ().spatialBlend = 0.4f;
		yield return new WaitForSeconds (1.2f);
		StartCoroutine (complete ());
	}
	//Victorycam work
	public IEnumerator complete() 
	{
		// Turns on the Update reward loop and records completion. After two seconds it opens the
		// result panel and counts each reward slot up in 0.05-second steps.
		score = true;
		checkLevelCompCond ();

		// Adcomplete is static, so every second completed level in a session calls
		// Show_Unity_Admob.
		Adcomplete++;
		if (Adcomplete == 2) {
			Ads_Manager.Instance.Show_Unity_Admob ();
			Adcomplete = 0;
		}

		// Music is off on the result screen; every AllGPFunctions call turns the AudioSource back
		// on.
		BGMusicScript.Instance.GetComponent<AudioSource> ().enabled = false;

		yield return new WaitForSeconds(2);

		victory_text.SetActive (false);
		AllPannels[1].SetActive(true);


		victory_Camera.SetActive(true);
		// Only level 1 can pass this test: checkLevelCompCond sets onceForMainTut there, and
		// hasCPDisplayed must still be 0.
		if (PlayerPrefs.GetInt ("hasCPDisplayed") == 0 && onceForMainTut == true) {
			GamePlay_MainTut [0].SetActive (true);
			onceForMainTut = true;
		}

		 // Health as a whole percentage, for example a fillAmount of 0.734 gives 73.
		 temp_health = Player_health.fillAmount * 100;
		 final_health = (int)Mathf.Round (temp_health);
		 // Counts from 100 to 1000 in steps of 50, which is 19 ticks; the loop exits with i at
		 // 1050.
		 for ( i = 100; i <= 1000; i += 50) {

			MissionCompletionReward_Panel [0].SetActive (true);
			yield return new WaitForSeconds (0.05f);
			MissionCompletionReward [0].text = i.ToString ();
			if (i == 1000) {
					MissionCompletionReward [0].GetComponent<DOTweenAnimation> ().DORestart (false);
				MissionCompleteCoinAnim [0].GetComponent<DOTweenAnimation> ().DORestart (false);
				SoundMenager.Singlton.coin.Play();
				}
		}

		// Counts destroyed units in steps of 25. The end animation plays only when the total is a
		// multiple of 25, and j exits at the first step past it, so 110 leaves j at 125.
		for (j = 0; j <= Complete.final_destroyedunits; j += 25) {

			MissionCompletionReward_Panel [1].SetActive (true);
			yield return new WaitForSeconds (0.05f);
			MissionCompletionReward [1].text = j.ToString ();
			if (j == Complete.final_destroyedunits) {
					MissionCompletionReward [1].GetComponent<DOTweenAnimation> ().DORestart (false);
				MissionCompleteCoinAnim [1].GetComponent<DOTweenAnimation> ().DORestart (false);
				SoundMenager.Singlton.coin.Play();
				}
		}

		// Same pattern for health in steps of 5: 73 leaves k at 75, and 80 leaves it at 85.
		for (k = 0; k <= final_health; k += 5) {

			MissionCompletionReward_Panel [2].SetActive (true);
			yield return new WaitForSeconds (0.05f);
			MissionCompletionReward [2].text = k.ToString ();
			if (k == final_health) {
					MissionCompletionReward [2].GetComponent<DOTweenAnimation> ().DORestart (false);
				MissionCompleteCoinAnim [2].GetComponent<DOTweenAnimation> ().DORestart (false);
				SoundMenager.Singlton.coin.Play();
				}
		}
		// Fixed bonus counted from 0 to 200 in steps of 20; s exits at 220.
		for (s = 0; s <= 200; s += 20) {
		
			MissionCompletionReward_Panel [3].SetActive (true);
			yield return new WaitForSeconds (0.05f);
			MissionCompletionReward [3].text = s.ToString ();
		

			if (s == 200) {
				MissionCompletionReward [3].GetComponent<DOTweenAnimation> ().DORestart (false);
				MissionCompleteCoinAnim [3].GetComponent<DOTweenAnimation> ().DORestart (false);
				SoundMenager.Singlton.coin.Play();
				}
		}
		// The final sum is taken in addition, which reads the counters exactly as these loops left
		// them.
		StartCoroutine (addition());
			}

	private void checkLevelCompCond()
	{
		// Levelcompleted keeps the highest level finished so far.
		int temp_level = PlayerPrefs.GetInt ("Levelcompleted");
		if (templvl > temp_level) {
			PlayerPrefs.SetInt ("Levelcompleted", templvl);
		}

		// Each level logs LevelComplete. Achievements are reported only when the social user is
		// signed in and the device is on mobile data or a local network. Levels 1 to 3 also log
		// the end of their tutorial.
		if (templvl == 1) {
			onceForMainTut = true;
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
					AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission1Completed);
					AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.SecondLieutenant);
				}
			}
				AnalyticsEvent.LevelComplete (1);
				AnalyticsEvent.TutorialComplete ("1");

		}if (templvl == 2) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission2Completed);
				}
			}
			AnalyticsEvent.LevelComplete (2);
			AnalyticsEvent.TutorialComplete ("2");

		}if (templvl == 3) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission3Completed);
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.FirstLieutenant);
				}
			}
			AnalyticsEvent.LevelComplete (3);
			AnalyticsEvent.TutorialComplete ("3");

		}if (templvl == 4) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission4Completed);
				}
			}
			AnalyticsEvent.LevelComplete (4);
		}if (templvl == 5) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission5Completed);
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Captain);
				}
			}
			AnalyticsEvent.LevelComplete (5);
		}if (templvl == 6) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission6Completed);
				}
			}
			AnalyticsEvent.LevelComplete (6);
		}if (templvl == 7) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission7Completed);
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Major);
				}
			}
			AnalyticsEvent.LevelComplete (7);
		}if (templvl == 8) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission8Completed);
				}
			}
			AnalyticsEvent.LevelComplete (8);
		}if (templvl == 9) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission9Completed);
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.LieutenantColonel);
				}
			}
			AnalyticsEvent.LevelComplete (9);
		}if (templvl == 10) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission10Completed);
				}
			}
			AnalyticsEvent.LevelComplete (10);
		}if (templvl == 11) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission11Completed);
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Colonel);
				}
			}
			AnalyticsEvent.LevelComplete (11);
		}if (templvl == 12) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission12Completed);
				}
			}
			AnalyticsEvent.LevelComplete (12);
		}if (templvl == 13) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission13Completed);
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.BrigadierGeneral);
				}
			}
			AnalyticsEvent.LevelComplete (13);
		}if (templvl == 14) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission14Completed);
				}
			}
			AnalyticsEvent.LevelComplete (14);
		}if (templvl == 15) {
			if (Social.localUser.authenticated) {
				if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
					Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.Mission15Completed);
				AchievementsScript.instance.checkAcheivement (AchievementsScript.achievementValues.MajorGeneral);
				}
			}
			AnalyticsEvent.LevelComplete (15);
		}
	}

	IEnumerator addition()
	{
		// Sums the counters left by complete into the final reward and saves the coins. It shows
		// the total with its animation, plus the double-coins panel when 2xcoins is 1.
		SoundMenager.Singlton.coin.Stop ();
		yield return new WaitForSeconds(0.4f);
		// Example with 110 units and 73 health: 1050 + 125 + 75 + 220 = 1470, and subtracting 100
		// gives a reward of 1370.
		int fin = i + j + k + s;
		total_score = fin - 100;
		// Clearing score stops Update from replacing this figure on later frames, so the coins
		// stored and on the board are the reward shown, on top of the coins held at the start.
		score = false;
		PlayerPrefs.SetInt ("coins", total_score + FinalScore);
		Coin_board.coins_counter = total_score;
		MissionCompletionReward [4].text = total_score.ToString ();
		MissionCompletionReward [4].GetComponent<DOTweenAnimation> ().DORestart (false);
		MissionCompleteCoinAnim [4].GetComponent<DOTweenAnimation> ().DORestart (false);
	 	if (PlayerPrefs.GetInt ("2xcoins") == 1) {
			MissionCompletionReward_Panel [4].SetActive (true);
		}
		Ads_Manager.Instance.ShowSmallAdmobBanner ();
		// Ends the level 12 Timer chain along with every other coroutine still running on this
		// object, including this one.
		StopAllCoroutines ();
	}

	/// <summary>
	/// Tank 0's damage from its Attack upgrade level, applied only when the tank1 pref is 1: 25, 30
	/// and 34 for Attack 1, 2 and 3, and 20 for any other value. If tank1 is not 1, PlayerAttack
	/// keeps its previous value.
	/// </summary>
	void CheckAttackConTank1(){
		if (PlayerPrefs.GetInt ("Attack") != 1 && PlayerPrefs.GetInt ("Attack") != 2 && PlayerPrefs.GetInt ("Attack") != 3 && PlayerPrefs.GetInt ("tank1") == 1) {
			PlayerAttack = 20;
		}
		if (PlayerPrefs.GetInt ("Attack") == 1 && PlayerPrefs.GetInt ("tank1") == 1) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack") == 2 && PlayerPrefs.GetInt ("tank1") == 1) {
			PlayerAttack = 30;
		}
		if (PlayerPrefs.GetInt ("Attack") == 3 && PlayerPrefs.GetInt ("tank1") == 1) {
			PlayerAttack = 34;
		}
	}
	/// <summary>
	/// Same scheme with its own keys and ownership value: Attack1 of 5 gives 25, 6 gives 50, and
	/// anything else gives 20.
	/// </summary>
	void CheckAttackConTank2(){
		if (PlayerPrefs.GetInt ("Attack1") != 4 && PlayerPrefs.GetInt ("Attack1") != 5 && PlayerPrefs.GetInt ("Attack1") != 6 && PlayerPrefs.GetInt ("tank2") == 2) {
			PlayerAttack = 20;
		}
		if (PlayerPrefs.GetInt ("Attack1") == 4 && PlayerPrefs.GetInt ("tank2") == 2) {
			PlayerAttack = 20;
		}
		if (PlayerPrefs.GetInt ("Attack1") == 5 && PlayerPrefs.GetInt ("tank2") == 2) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack1") == 6 && PlayerPrefs.GetInt ("tank2") == 2) {
			PlayerAttack = 50;
		}
	}
	/// <summary>
	/// Tank 2 starts higher: 30 by default, then 40, 60 and 80 for Attack2 values of 7, 8 and 9.
	/// </summary>
	void CheckAttackConTank3(){
		if (PlayerPrefs.GetInt ("Attack2") != 7 && PlayerPrefs.GetInt ("Attack2") != 8 && PlayerPrefs.GetInt ("Attack2") != 9 && PlayerPrefs.GetInt ("tank3") == 3) {
			PlayerAttack = 30;
		}
		if (PlayerPrefs.GetInt ("Attack2") == 7 && PlayerPrefs.GetInt ("tank3") == 3) {
			PlayerAttack = 40;
		}
		if (PlayerPrefs.GetInt ("Attack2") == 8 && PlayerPrefs.GetInt ("tank3") == 3) {
			PlayerAttack = 60;
		}
		if (PlayerPrefs.GetInt ("Attack2") == 9 && PlayerPrefs.GetInt ("tank3") == 3) {
			PlayerAttack = 80;
		}
	}
	/// <summary>
	/// Same values as CheckAttackConTank2, keyed on Attack3 values 10 to 12 and a tank4 pref of 4.
	/// </summary>
	void CheckAttackConTank4(){
		if (PlayerPrefs.GetInt ("Attack3") != 10 && PlayerPrefs.GetInt ("Attack3") != 11 && PlayerPrefs.GetInt ("Attack3") != 12 && PlayerPrefs.GetInt ("tank4") == 4) {
			PlayerAttack = 20;
		}
		if (PlayerPrefs.GetInt ("Attack3") == 10 && PlayerPrefs.GetInt ("tank4") == 4) {
			PlayerAttack = 20;
		}
		if (PlayerPrefs.GetInt ("Attack3") == 11 && PlayerPrefs.GetInt ("tank4") == 4) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack3") == 12 && PlayerPrefs.GetInt ("tank4") == 4) {
			PlayerAttack = 50;
		}
	}
	/// <summary>
	/// CheckAttackConTank5 to 8 share one table: 25 by default and for the lowest upgrade value, 50
	/// for the middle one and 100 for the top one, so Attack4 of 15 gives 100.
	/// </summary>
	void CheckAttackConTank5(){
		if (PlayerPrefs.GetInt ("Attack4") != 13 && PlayerPrefs.GetInt ("Attack4") != 14 && PlayerPrefs.GetInt ("Attack4") != 15 && PlayerPrefs.GetInt ("tank5") == 5) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack4") == 13 && PlayerPrefs.GetInt ("tank5") == 5) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack4") == 14 && PlayerPrefs.GetInt ("tank5") == 5) {
			PlayerAttack = 50;
		}
		if (PlayerPrefs.GetInt ("Attack4") == 15 && PlayerPrefs.GetInt ("tank5") == 5) {
			PlayerAttack = 100;
		}
	}
	void CheckAttackConTank6(){
		if (PlayerPrefs.GetInt ("Attack5") != 16 && PlayerPrefs.GetInt ("Attack5") != 17 && PlayerPrefs.GetInt ("Attack5") != 18 && PlayerPrefs.GetInt ("tank6") == 6) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack5") == 16 && PlayerPrefs.GetInt ("tank6") == 6) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack5") == 17 && PlayerPrefs.GetInt ("tank6") == 6) {
			PlayerAttack = 50;
		}
		if (PlayerPrefs.GetInt ("Attack5") == 18 && PlayerPrefs.GetInt ("tank6") == 6) {
			PlayerAttack = 100;
		}
	}
	void CheckAttackConTank7(){
		if (PlayerPrefs.GetInt ("Attack6") != 19 && PlayerPrefs.GetInt ("Attack6") != 20 && PlayerPrefs.GetInt ("Attack6") != 21 && PlayerPrefs.GetInt ("tank7") == 7) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack6") == 19 && PlayerPrefs.GetInt ("tank7") == 7) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack6") == 20 && PlayerPrefs.GetInt ("tank7") == 7) {
			PlayerAttack = 50;
		}
		if (PlayerPrefs.GetInt ("Attack6") == 21 && PlayerPrefs.GetInt ("tank7") == 7) {
			PlayerAttack = 100;
		}
	}
	void CheckAttackConTank8(){
		if (PlayerPrefs.GetInt ("Attack7") != 22 && PlayerPrefs.GetInt ("Attack7") != 23 && PlayerPrefs.GetInt ("Attack7") != 24 && PlayerPrefs.GetInt ("tank8") == 8) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack7") == 22 && PlayerPrefs.GetInt ("tank8") == 8) {
			PlayerAttack = 25;
		}
		if (PlayerPrefs.GetInt ("Attack7") == 23 && PlayerPrefs.GetInt ("tank8") == 8) {
			PlayerAttack = 50;
		}
		if (PlayerPrefs.GetInt ("Attack7") == 24 && PlayerPrefs.GetInt ("tank8") == 8) {
			PlayerAttack = 100;
		}
	}

	/// <summary>
	/// Fixed damage in the level 2 demo: 100 while two enemies are left, 50 with one.
	/// </summary>
	void checkDemoLevelConditionForshootingL2(){
		if (templvl == 2 && Complete.EnemyCount == 2) {
			PlayerAttack = 100;
		}
		if (templvl == 2 && Complete.EnemyCount == 1) {
			PlayerAttack = 50;
		}
	}
	/// <summary>
	/// Level 3 sets 50 while three enemies remain; at other counts the last value stays in place.
	/// </summary>
	void checkDemoLevelConditionForshootingL3(){
		if (templvl == 3 && Complete.EnemyCount == 3) {
			PlayerAttack = 50;		}
	}


	/// <summary>
	/// The first press asks Ads_Manager to double the coins when online, or shows the no-connection
	/// panel for two seconds when offline. Later presses only show that panel, until
	/// HandleShowResult re-arms the button after a failure.
	/// </summary>
	public void Doublecoins()
	{
		if (isBtnPressed == false) {
			isBtnPressed = true;
			if (Application.internetReachability == NetworkReachability.NotReachable) {
				internetConnectivityPannel.SetActive (true);
				StartCoroutine (checkConn ());
			} else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
				Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork) {
				Ads_Manager.Instance.Doubleyourcoins ();
			}
		}else {
			internetConnectivityPannel.SetActive (true);
			StartCoroutine (checkConn ());
		
		}
	}
		/// <summary>
		/// Doubles the same counter sum and subtracts 200, which is twice addition's reward: 1470
		/// gives 2 × 1470 − 200 = 2740.
		/// </summary>
		public void rewardedDouble()
		{
		score = false;
				total_score = (i + j + k + s) * 2;
				total_score = total_score - 200;
				// The pref ends as the doubled reward plus the starting balance; the board shows
				// only the reward.
				PlayerPrefs.SetInt ("coins", total_score);
				PlayerPrefs.SetInt ("coins", total_score + FinalScore);
			 	MissionCompletionReward [4].text = total_score.ToString ();
			Coin_board.coins_counter = total_score;
			MissionCompletionReward_Panel [4].SetActive (false);
		}

	/// <summary>
	/// Hides the connection panel two seconds after Doublecoins shows it.
	/// </summary>
	IEnumerator checkConn()
	{
		yield return new WaitForSeconds(2);
		internetConnectivityPannel.SetActive (false);
	}



	//analytics
	void checkCoinscollectedAnalytics(){
		// Each band is 1000 wide and ends at the figure it reports, so a total of 4200 sends 5000;
		// totals between bands send nothing.
		if (total_score >= 1500 && total_score <= 2500) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 2500 }
				});

		}
		if (total_score >= 4000 && total_score <= 5000) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 5000 }
				});
		}
		if (total_score >= 6500 && total_score <= 7500) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 7500 }
				});
		}
		if (total_score >= 9000 && total_score <= 10000) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 10000 }
				});
		}
		if (total_score >= 11500 && total_score <= 12500) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 12500 }
				});
		}
		if (total_score >= 14000 && total_score <= 15000) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 15000 }
				});
		}
		if (total_score >= 16500 && total_score <= 17500) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 17500 }
				});
		}
		if (total_score >= 19000 && total_score <= 20000) {
			AnalyticsEvent.Custom ("CoinsCollected ", new Dictionary<string, object>
				{
					{ "CoinsCollected", 20000 }
				});
		}
	}
	//analytics





}
