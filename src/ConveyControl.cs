/*
 * Fails a convoy level if the player stays outside this trigger for 10 seconds. Leaving shows a
 * warning, enables the warning sound and starts one ActiveFail countdown, and re-entering hides
 * the warning and cancels the countdown. When the countdown finishes, it shows the fail panel,
 * hides enemies and listed objects, silences the music and switches to the fail camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class ConveyControl : MonoBehaviour
{
    private Coroutine condChecker = null;


    public GameObject WarningTxt;
    public static ConveyControl instance;

    bool inRange = true;

    public GameObject conveyFisrtcar;

    // Use this for initialization
    void Start()
    {
        inRange = true;

    }

    void Awake()
    {
        // Set in Awake, so the copy that wakes last is the one kept. ActiveFail reaches WarningTxt
        // through this field.
        instance = this;
    }

    void OnTriggerExit(Collider other)
    {

        if (other.tag == "Player")
        {
            WarningTxt.SetActive(true);
            gameObject.GetComponent<AudioSource>().enabled = true;

            // condChecker holds the running countdown, so a repeated exit does not start a second
            // one and the enter handler can stop exactly this one.
            if (condChecker == null)
            {
                condChecker = StartCoroutine(ActiveFail());
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            WarningTxt.SetActive(false);

            gameObject.GetComponent<AudioSource>().enabled = false;

            inRange = true;


            if (condChecker != null)
            {
                StopCoroutine(condChecker);
                // Clearing it lets the next exit start a fresh, full 10 s countdown.
                condChecker = null;
            }
        }
    }

    IEnumerator ActiveFail()
    {
        yield return new WaitForSeconds(10);

        GetComponent<AudioSource>().enabled = false;
        GameManager.instance.AllPannels[2].SetActive(true);

        GameManager.instance.ObjsToActive[0].SetActive(false);

        foreach (GameObject ene in GameManager.instance.Enemies)
        {
            ene.SetActive(false);
        }

        foreach (GameObject act in GameManager.instance.ObjsTo_DeActive)
        {
            act.SetActive(false);
        }

        BGMusicScript.Instance.GetComponent<AudioSource>().enabled = false;

        GameManager.instance.failCamera.SetActive(true);
        GameManager.instance.RtcCamera.SetActive(false);

        SoundMenager.Singlton.fail.Play();

        AnalyticsEvent.LevelFail(GameManager.instance.templvl);

        instance.WarningTxt.SetActive(false);
    }
}
