using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the static coin counter, which is reset to zero each time this object starts.
/// </summary>
public class Coin_board : MonoBehaviour {

    public Text score;
    public static int coins_counter;
	// Use this for initialization
	void Start () {
        coins_counter = 0;
        score = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
        // Rewritten every frame, so any change to the counter from anywhere appears on the next
        // frame.
        score.text = (coins_counter).ToString();
	}
}
