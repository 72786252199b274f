/*
 * Tracks one enemy tank's health, copies it to an above-head display each frame, and plays the
 * death sequence once health reaches zero. Update turns off the tank's shooting, navigation,
 * colliders and display, then calls killEnemy and conditioncheck on every frame while health stays
 * at or below zero. The shader flag limits the skull, the enemy removal, the power drop and the
 * fade coroutine to the first such frame. decrementalpha drives colorassign to fade dyingMat over
 * about 5.4 seconds, then restores its alpha and destroys the parent object.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using UnityEngine.AI;

public class E1health : MonoBehaviour {

	public static bool E1Highlight = true;
	public float e1health;

	public ProAboveDisplay display;
	public GameObject E_Realtank;
	public GameObject E_ParentTank;
	public bool E1dies = true;
	public GameObject powerGen;
	public bool e1d ;
	
	public bool shader;
	public bool power_active;
	
	public Material dyingMat;
	public GameObject skullEnemy;

	private bool iskilled;
    public System.Collections.Generic.List<Transform> allBodyParts = new System.Collections.Generic.List<Transform>();

	float maxalpha = 1f;
	Color color = new Color ();

	public Vector2 Scroll = new Vector2 (0, 12);
	private Vector2 Offset = new Vector2 (0, 0);

	// Use this for initialization
	void Start () {
		E1Highlight = true;
		iskilled = false;
		E1dies = true;
		shader = false;
		display = gameObject.GetComponent<ProAboveDisplay> ();
		power_active = false;
		// Collects only the direct children; colorassign uses this count to size each fade step.
		foreach (Transform parts in transform) {
			allBodyParts.Add (parts);
		}
	}
	
	// Update is called once per frame
	void Update () {
		display.m_health = this.e1health;
		if (e1health <= 0) {
			E_Realtank.GetComponent<EnemyShooting> ().enabled = false;
			this.gameObject.GetComponentInParent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
			this.gameObject.GetComponentInParent<navmeshagent> ().enabled = false;
			this.E_Realtank.GetComponent<ProAboveDisplay> ().enabled = false;
			this.E_Realtank.GetComponent<SphereCollider> ().enabled = false;
			// Clearing these stops the EnemyShooting firing loop from starting another round after
			// its current one.
			this.gameObject.GetComponent<EnemyShooting> ().Bullet_Fire_Pos = null;
			this.gameObject.GetComponent<EnemyShooting> ().projectile = null;

			// On levels 8 and 9 the shared aiming flag is left as it is, so other enemies keep
			// aiming.
			if (GameManager.instance.templvl != 8 && GameManager.instance.templvl != 9) {
				EnemyShooting.enemyTeritory = false;
			}
			foreach (Collider col in gameObject.GetComponentsInChildren<Collider>()) {
				col.enabled = false;
			}
			killEnemy ();

			conditioncheck ();


		}
	}


    void conditioncheck()
    {
		// iskilled makes this run at most once, because Update calls it on every frame after
		// death.
		if (GameManager.instance.templvl == 2 && Complete.EnemyCount == 1 && !iskilled) {
			LevelsFunctions.instance.levelFunc [3].SetActive (true);
			LevelsFunctions.instance.levelFunc [3].GetComponent<LevelStarterArg> ().ActiveDeactiveOnClick ();
			iskilled = true;
		} 
    }


	public void killEnemy(){

		foreach (Transform parts in transform) {
            parts.gameObject.GetComponent<MeshRenderer>().material = dyingMat;
			// Offset builds up once per child on each call. With Scroll (0,12) and a 0.02 s frame,
			// each child adds 0.012 to y, so three children move it 0.036 per frame.
			Offset += Scroll * Time.deltaTime/20f; 
            parts.gameObject.GetComponent<MeshRenderer>().material.SetTextureOffset("_MainTex", Offset);
		}

		if (!shader) {
			skullEnemy.SetActive (true);
			skullEnemy.GetComponent<DOTweenAnimation> ().DORestart ();
			StartCoroutine (decrementalpha ());
			transform.parent.parent.GetComponent<Complete> ().DestroyEnemies ();
			if(GameManager.instance.DonotGeneratePowers){
				PowerGenerator.Enemy_Targets.position = gameObject.transform.position;
				powerGen.GetComponent<PowerGenerator> ().randomlyGene ();
			}


		}

		shader = true;
		e1d = true;
		power_active = true;
		E1dies = false;
		this.gameObject.GetComponentInParent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
		this.gameObject.GetComponentInParent<navmeshagent> ().enabled = false;
		// Needs at least three children, with movingTankChain components at indices 1 and 2.
		this.gameObject.transform.GetChild (1).GetComponent<movingTankChain> ().enabled = false;
		this.gameObject.transform.GetChild (2).GetComponent<movingTankChain> ().enabled = false;
		
	}
	IEnumerator decrementalpha()
	{
		
		StartCoroutine(colorassign());
		// The waits total 5.4 s across eleven colorassign calls; the skull hides after 1.4 s.
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.5f);
		skullEnemy.SetActive (false);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.6f);
		
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.6f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.6f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(colorassign());
		yield return new WaitForSeconds(0.4f);
		// Puts the dyingMat tint back to opaque before destruction, so the material starts opaque
		// the next time it is used.
		maxalpha = 1.0f;
		color.a = maxalpha;
		dyingMat.SetColor("_TintColor", color);
		Destroy (transform.parent.gameObject);
	}
	IEnumerator colorassign(){
		
		yield return null;
		for (int i = 0; i <= allBodyParts.Count-1; i++) {
			color.r =  1.0f;
			color.b =  1.0f;
			color.g =  1.0f;
			// Alpha drops once per body part on each call. With 4 parts and a 0.02 s frame, one
			// call removes about 0.013, and nothing stops it going below zero.
			maxalpha = maxalpha - Time.deltaTime / 6;
			color.a = maxalpha;
			dyingMat.SetColor("_TintColor", color);
		}
		
	}

}
