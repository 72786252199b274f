/*
 * Reports achievements to the platform's social service for a game built around missions and
 * military ranks. One copy survives scene loads and is reached through the static instance field.
 * Callers pass an achievementValues member to checkAcheivement, which picks the matching
 * achievement ID string and reports it as fully complete. Each report is asynchronous: the result
 * arrives later in a callback that only writes a success or failure line to the Unity log. Nothing
 * here records which achievements were already sent, so reporting the same value twice sends it
 * twice.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public class AchievementsScript : MonoBehaviour {

    /// <summary>
    /// Set by the first copy to run Start and never cleared afterward. It stays null until that
    /// Start has run, so a caller that reads it earlier finds nothing.
    /// </summary>
    public static AchievementsScript instance;

    // Use this for initialization
    void Start () {
        // The copy kept from an earlier load stays the instance; a later scene's copy removes
        // itself.
        if (instance != null) {
            Destroy(gameObject);
            // Returning here keeps a discarded copy from overwriting instance with itself.
            return;
        }
        instance = this;
        // DontDestroyOnLoad keeps this object alive across scene loads, so instance stays valid
        // after a level change.
        DontDestroyOnLoad(this); //every time your game restart this gameobject and script will unloaded , so to avoid it we are using this line
    }

    /// <summary>
    /// Names every achievement this script can report. The members are numbered implicitly from 0
    /// in declaration order, so Mission1Completed is 0, SecondLieutenant is 15 and TopTankWarrior
    /// is 26. Inserting or reordering members shifts those numbers.
    /// </summary>
    public enum achievementValues {

        /// <summary>
        /// The fifteen mission members take the values 0 to 14, one per mission number.
        /// </summary>
        Mission1Completed,
        Mission2Completed,
        Mission3Completed,
        Mission4Completed,
        Mission5Completed,
        Mission6Completed,
        Mission7Completed,
        Mission8Completed,
        Mission9Completed,
        Mission10Completed,
        Mission11Completed,
        Mission12Completed,
        Mission13Completed,
        Mission14Completed,
        Mission15Completed,
        /// <summary>
        /// The rank members run from SecondLieutenant at 15 up to GeneralOfTheArmy at 25.
        /// </summary>
        SecondLieutenant,
        FirstLieutenant,
        Captain,
        Major,
        LieutenantColonel,
        Colonel,
        BrigadierGeneral,
        MajorGeneral,
        LieutenantGeneral,
        General,
        GeneralOfTheArmy,
        /// <summary>
        /// TopTankWarrior comes after the ranks, at 26.
        /// </summary>
        TopTankWarrior
    }

   /// <summary>
   /// Reports the achievement for value as 100 percent complete through Social.ReportProgress and
   /// returns at once, without waiting for the result. Each log message repeats the member name, so
   /// a failure line points back to its own case.
   /// </summary>
   public void checkAcheivement(achievementValues value)
   {
        // Every member of achievementValues has a case and there is no default. A value cast from
        // an integer outside 0 to 26 therefore matches nothing and reports nothing.
        switch (value)
        {
            // Mission 1 maps to ACHIEVEMENT_ID_MISSION_1. In each mission case below, the number
            // in the ID matches the number in the member name.
            case achievementValues.Mission1Completed:
                    // 100.0f is full progress, so one call completes the achievement rather than
                    // advancing it. The lambda runs later, when the platform replies, and success
                    // tells whether the report went through.
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_1", 100.0f, (bool success) => {
                           // Either branch only writes a log line, so a failed report is not sent
                           // again from here.
                           if(success)
                           {
                            	 Debug.Log("Mission1Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission1Completed achievement Failed");
                           }
                    });
                // C# does not let a case with statements fall through to the next one, so each
                // case ends with break.
                break;
            // Mission 2 sends ACHIEVEMENT_ID_MISSION_2 at full progress and logs under the name
            // Mission2Completed.
            case achievementValues.Mission2Completed:
                Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_2", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission2Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission2Completed achievement Failed");
                           }
                    });
                break;
            // Mission 3 sends ACHIEVEMENT_ID_MISSION_3, with the same callback shape as the first
            // case.
            case achievementValues.Mission3Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_3", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission3Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission3Completed achievement Failed");
                           }
                    });
                break;
            // Mission 4 sends ACHIEVEMENT_ID_MISSION_4 at the same full-progress value.
            case achievementValues.Mission4Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_4", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission4Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission4Completed achievement Failed");
                           }
                    });
                break;
            // Mission 5 sends ACHIEVEMENT_ID_MISSION_5 and logs its outcome as Mission5Completed.
            case achievementValues.Mission5Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_5", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission5Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission5Completed achievement Failed");
                           }
                    });
                break;
            // Mission 6 sends ACHIEVEMENT_ID_MISSION_6 at full progress.
            case achievementValues.Mission6Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_6", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission6Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission6Completed achievement Failed");
                           }
                    });
                break;
            // Mission 7 sends ACHIEVEMENT_ID_MISSION_7 and logs its outcome as Mission7Completed.
            case achievementValues.Mission7Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_7", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission7Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission7Completed achievement Failed");
                           }
                    });
                break;
            // Mission 8 sends ACHIEVEMENT_ID_MISSION_8 at full progress.
            case achievementValues.Mission8Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_8", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission8Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission8Completed achievement Failed");
                           }
                    });
                break;
            // Mission 9 sends ACHIEVEMENT_ID_MISSION_9 and logs its outcome as Mission9Completed.
            case achievementValues.Mission9Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_9", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission9Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission9Completed achievement Failed");
                           }
                    });
                break;
            // Mission 10 sends ACHIEVEMENT_ID_MISSION_10. From here the IDs carry two-digit
            // mission numbers.
            case achievementValues.Mission10Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_10", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission10Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission10Completed achievement Failed");
                           }
                    });
                break;
            // Mission 11 sends ACHIEVEMENT_ID_MISSION_11 at full progress.
            case achievementValues.Mission11Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_11", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission11Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission11Completed achievement Failed");
                           }
                    });
                break;
            // Mission 12 sends ACHIEVEMENT_ID_MISSION_12 and logs its outcome as
            // Mission12Completed.
            case achievementValues.Mission12Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_12", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission12Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission12Completed achievement Failed");
                           }
                    });
                break;
            // Mission 13 sends ACHIEVEMENT_ID_MISSION_13 at full progress.
            case achievementValues.Mission13Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_13", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission13Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission13Completed achievement Failed");
                           }
                    });
                break;
            // Mission 14 sends ACHIEVEMENT_ID_MISSION_14 and logs its outcome as
            // Mission14Completed.
            case achievementValues.Mission14Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_14", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission14Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission14Completed achievement Failed");
                           }
                    });
                break;
            // Mission 15 sends ACHIEVEMENT_ID_MISSION_15, the last mission case.
            case achievementValues.Mission15Completed:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MISSION_15", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Mission15Completed achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Mission15Completed achievement Failed");
                           }
                    });
                break;
            // The rank cases start here. Each ID spells the rank in upper case with its words
            // joined by underscores, so SecondLieutenant becomes ACHIEVEMENT_ID_SECOND_LIEUTENANT.
            case achievementValues.SecondLieutenant:
                    Social.ReportProgress ("ACHIEVEMENT_ID_SECOND_LIEUTENANT", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("SecondLieutenant achievement Success");
                            }
                           else
                           {
                              	Debug.Log("SecondLieutenant achievement Failed");
                           }
                    });
                break;
            // FirstLieutenant sends ACHIEVEMENT_ID_FIRST_LIEUTENANT at full progress.
            case achievementValues.FirstLieutenant:
                    Social.ReportProgress ("ACHIEVEMENT_ID_FIRST_LIEUTENANT", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("FirstLieutenant achievement Success");
                            }
                           else
                           {
                              	Debug.Log("FirstLieutenant achievement Failed");
                           }
                    });
                break;
            // Captain sends ACHIEVEMENT_ID_CAPTAIN, a single-word rank with no underscore inside
            // the name part.
            case achievementValues.Captain:
                    Social.ReportProgress ("ACHIEVEMENT_ID_CAPTAIN", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Captain achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Captain achievement Failed");
                           }
                    });
                break;
            // Major sends ACHIEVEMENT_ID_MAJOR, which is separate from the MajorGeneral ID further
            // down.
            case achievementValues.Major:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MAJOR", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Major achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Major achievement Failed");
                           }
                    });
                break;
            // LieutenantColonel sends ACHIEVEMENT_ID_LIEUTENANT_COLONEL at full progress.
            case achievementValues.LieutenantColonel:
                    Social.ReportProgress ("ACHIEVEMENT_ID_LIEUTENANT_COLONEL", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("LieutenantColonel achievement Success");
                            }
                           else
                           {
                              	Debug.Log("LieutenantColonel achievement Failed");
                           }
                    });
                break;
            // Colonel sends ACHIEVEMENT_ID_COLONEL and logs its outcome under the name Colonel.
            case achievementValues.Colonel:
                    Social.ReportProgress ("ACHIEVEMENT_ID_COLONEL", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("Colonel achievement Success");
                            }
                           else
                           {
                              	Debug.Log("Colonel achievement Failed");
                           }
                    });
                break;
            // BrigadierGeneral sends ACHIEVEMENT_ID_BRIGADIER_GENERAL at full progress.
            case achievementValues.BrigadierGeneral:
                    Social.ReportProgress ("ACHIEVEMENT_ID_BRIGADIER_GENERAL", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("BrigadierGeneral achievement Success");
                            }
                           else
                           {
                              	Debug.Log("BrigadierGeneral achievement Failed");
                           }
                    });
                break;
            // MajorGeneral sends ACHIEVEMENT_ID_MAJOR_GENERAL, not the plain Major ID.
            case achievementValues.MajorGeneral:
                    Social.ReportProgress ("ACHIEVEMENT_ID_MAJOR_GENERAL", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("MajorGeneral achievement Success");
                            }
                           else
                           {
                              	Debug.Log("MajorGeneral achievement Failed");
                           }
                    });
                break;
            // LieutenantGeneral sends ACHIEVEMENT_ID_LIEUTENANT_GENERAL at full progress.
            case achievementValues.LieutenantGeneral:
                    Social.ReportProgress ("ACHIEVEMENT_ID_LIEUTENANT_GENERAL", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("LieutenantGeneral achievement Success");
                            }
                           else
                           {
                              	Debug.Log("LieutenantGeneral achievement Failed");
                           }
                    });
                break;
            // General sends ACHIEVEMENT_ID_GENERAL, which is separate from the longer
            // GeneralOfTheArmy ID.
            case achievementValues.General:
                    Social.ReportProgress ("ACHIEVEMENT_ID_GENERAL", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("General achievement Success");
                            }
                           else
                           {
                              	Debug.Log("General achievement Failed");
                           }
                    });
                break;
            // GeneralOfTheArmy sends ACHIEVEMENT_ID_GENERAL_OF_THE_ARMY, the last rank case.
            case achievementValues.GeneralOfTheArmy:
                    Social.ReportProgress ("ACHIEVEMENT_ID_GENERAL_OF_THE_ARMY", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("GeneralOfTheArmy achievement Success");
                            }
                           else
                           {
                              	Debug.Log("GeneralOfTheArmy achievement Failed");
                           }
                    });
                break;
            // TopTankWarrior sends ACHIEVEMENT_ID_TOP_TANK_WARRIOR and is the final case. A new
            // enum member needs its own case here, or it reports nothing.
            case achievementValues.TopTankWarrior:
                    Social.ReportProgress ("ACHIEVEMENT_ID_TOP_TANK_WARRIOR", 100.0f, (bool success) => {
                           if(success)
                           {
                            	 Debug.Log("TopTankWarrior achievement Success");
                            }
                           else
                           {
                              	Debug.Log("TopTankWarrior achievement Failed");
                           }
                    });
                break;
        }

   }
}
