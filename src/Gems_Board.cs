/*
 * Shows the static gems_Counter in the attached Text every frame, and resets it to zero on Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gems_Board : MonoBehaviour
{

    public Text Gems;
    public static int gems_Counter;

    void Start()
    {
        gems_Counter = 0;
        Gems = GetComponent<Text>();
    }

   
    void Update()
    {
        Gems.text = gems_Counter.ToString();
    }
}
