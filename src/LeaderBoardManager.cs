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
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
            return;
        }
        Social.localUser.Authenticate(success =>
        {
            if (success) Social.ShowLeaderboardUI();
        });
    }

    public void showAchievement()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
            return;
        }
        Social.localUser.Authenticate(success =>
        {
            if (success) Social.ShowAchievementsUI();
        });
    }
}
