/*
 * Keeps a static handle to the scene's levelFunc array and restarts the player health tween on
 * popup.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelsFunctions : MonoBehaviour
{
    public static LevelsFunctions instance;

    public GameObject[] levelFunc;
    private void Awake()
    {
        instance = this;
    }


    public void popup()
    {
        GameManager.instance.Player_health.GetComponent<DOTweenAnimation>().DORestart();
    }
}
