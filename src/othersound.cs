using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The sound-effects setting: sits on the settings panel's effects Slider. Button and upgrade
/// sounds play while slidval is above 0; the value is kept in PlayerPrefs and is on for a new player.
/// </summary>
public class othersound : MonoBehaviour
{
    public static float slidval
    {
        get { return PlayerPrefs.GetFloat("othersound", 1f); }
        set { PlayerPrefs.SetFloat("othersound", value); }
    }
    Slider slider;

    void Start()
    {
        slider = GetComponent<Slider>();
        slider.value = slidval;
    }

    void Update()
    {
        if (slider.value != slidval)
        {
            slidval = slider.value;
            PlayerPrefs.Save();
        }
    }
}
