/*
 * Detects when the player touches a pickup. It hands the pickup, and its smoke box if it came by
 * parachute, back to PowerGenerator, shows a matching message and hides every message 3 seconds
 * later.
 */
using UnityEngine;

public class PowerUps : MonoBehaviour
{
    public Transform player; //assign player transform
    public float speed;
    public GameObject powerGen;
    public GameObject power;

    public GameObject[] powersCollectedTexts;

    void Update()
    {
        // Keeps the assigned visual turned toward the player each frame.
        power.transform.LookAt(player);

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // A pickup still carried by its parachute box sends the box back to the pool first.
            if (transform.parent != null && transform.parent.tag == "Parachute")
            {
                powerGen.GetComponent<PowerGenerator>().addsmokeBox(transform.parent);
                PowerGenerator.checkPowersPrefs();
            }
            if (gameObject.tag == "powerHealth")
            {
                // The static type has to be set before addPower, which reads it to choose the pool
                // and counter.
                PowerGenerator.powercollectedtype = 1;
                powerGen.GetComponent<PowerGenerator>().addPower(transform);
                powersCollectedTexts[1].SetActive(true);
                PowerGenerator.checkPowersPrefs();
            }
            if (gameObject.tag == "powerAirStrike")
            {
                PowerGenerator.powercollectedtype = 2;
                powerGen.GetComponent<PowerGenerator>().addPower(transform);
                powersCollectedTexts[0].SetActive(true);
                PowerGenerator.checkPowersPrefs();
            }
            // Runs on every player contact, so the messages are hidden 3 seconds after the latest
            // touch.
            Invoke("deactivePowertexts", 3f);
        }
    }

    void deactivePowertexts()
    {
        foreach (GameObject powerText in powersCollectedTexts)
        {
            powerText.SetActive(false);
        }
    }
}
