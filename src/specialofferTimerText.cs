using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts the special offer down on its Text (the offer button's timer) in whole minutes and
/// seconds, ending exactly at 0 and 0. MainManager reads minutes and seconds while check is true.
/// </summary>
public class specialofferTimerText : MonoBehaviour
{
    public static specialofferTimerText Instance;
    public static bool check;
    public int minutes = 10;
    public int seconds = 0;
    float timeLeft;
    Text timer;

    void Awake()
    {
        Instance = this;
        timer = GetComponent<Text>();
        timeLeft = minutes * 60 + seconds;
        check = true;
    }

    void Update()
    {
        if (timeLeft <= 0f)
        {
            return;
        }
        timeLeft = Mathf.Max(0f, timeLeft - Time.deltaTime);
        int left = (int)System.Math.Ceiling(timeLeft);
        minutes = left / 60;
        seconds = left % 60;
        timer.text = string.Format("{0}:{1:00}", minutes, seconds);
    }
}
