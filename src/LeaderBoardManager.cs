using UnityEngine;

/// <summary>
/// Signs the player in to the platform's game service at start and opens its leaderboard and
/// achievement screens, signing in first where needed.
/// </summary>
public class LeaderBoardManager : MonoBehaviour
{
    public static LeaderBoardManager instance;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Social.localUser.Authenticate(null);
    }

    public void showLeaderboard()
    {
        show(Social.ShowLeaderboardUI);
    }

    public void showAchievement()
    {
        show(Social.ShowAchievementsUI);
    }

    void show(System.Action screen)
    {
        if (Social.localUser.authenticated)
        {
            screen();
            return;
        }
        Social.localUser.Authenticate(success =>
        {
            if (success) screen();
        });
    }
}
