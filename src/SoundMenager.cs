/*
 * Plays and stops the game's sound effects through one shared instance. Callers pass a SoundGame
 * value to PlaySound or StopSound, and a switch picks the matching AudioSource. The static
 * Singlton is set in Awake, so calls made through it work only after that instance has woken.
 */
using UnityEngine;

public class SoundMenager : MonoBehaviour
{
    /// <summary>
    /// Each source must be assigned in the Inspector before the case that uses it runs, or Play and
    /// Stop reach an unassigned reference.
    /// </summary>
    public AudioSource main1;
    public AudioSource buttonclick;
    public AudioSource tankupgrade;
    public AudioSource getPos;
    public AudioSource v_planes;
    public AudioSource v_pannels;
    public AudioSource coin;

    public AudioSource fail;
    public AudioSource zoom;
    public AudioSource resetturret;
    public AudioSource missileattack;
    public AudioSource targethit;
    public AudioSource enemytankfire;
    public AudioSource orderrecieved;
    public AudioSource inforcementarrived;
    public AudioSource gogogo;
    public AudioSource visualontarget;
    public AudioSource demoaircraft;
    /// <summary>
    /// Holds the first instance whose Awake ran. It stays null until then, so access through it
    /// before that throws.
    /// </summary>
    public static SoundMenager Singlton { get; private set; }
    private void Awake()
    {
        // A later instance leaves the reference untouched, so with duplicates in the scene the
        // first one keeps serving calls.
        if(Singlton==null)
        {
            Singlton = this;
        }
    }


    /// <summary>
    /// Each case calls Play on one source, and Unity restarts a source that is already playing. A
    /// value without a case does nothing.
    /// </summary>
    public void PlaySound(SoundGame sound)
    {
        switch (sound)
        {
            case SoundGame.Button:
                buttonclick.Play();
                break;
            case SoundGame.Upgrade:
                tankupgrade.Play();
                break;
            case SoundGame.GetIntoPos:
                getPos.Play();
                break;
            case SoundGame.Plane:
                v_planes.Play();
                break;
            case SoundGame.VPannel:
                v_pannels.Play();
                break;
            case SoundGame.coin:
                coin.Play();
                break;
            case SoundGame.Fail:
                fail.Play();
                break;
            case SoundGame.Attack:
                missileattack.Play();
                break;
            case SoundGame.TargetHit:
                targethit.Play();
                break;
            case SoundGame.Enemyfire:
                enemytankfire.Play();
                break;
            case SoundGame.OrderRecieved:
               orderrecieved.Play();
                break;
            case SoundGame.InforcementArived:
                inforcementarrived.Play();
                break;
            case SoundGame.GoGoGo:
                gogogo.Play();
                break;
            case SoundGame.VisualOnTarget:
                visualontarget.Play();
                break;
            case SoundGame.DemoAircraft:
                demoaircraft.Play();
                break;

               
        }

    }

    /// <summary>
    /// Matches PlaySound case for case, except that Button and Upgrade have no case. Stopping
    /// either is a no-op, so a click or upgrade clip runs to its end.
    /// </summary>
    public void StopSound(SoundGame sound)
    {
        switch (sound)
        {
            case SoundGame.GetIntoPos:
                getPos.Stop();
                break;
            case SoundGame.Plane:
                v_planes.Stop();
                break;
            case SoundGame.VPannel:
                v_pannels.Stop();
                break;
            case SoundGame.coin:
                coin.Stop();
                break;
            case SoundGame.Fail:
                fail.Stop();
                break;
            case SoundGame.Attack:
                missileattack.Stop();
                break;
            case SoundGame.TargetHit:
                targethit.Stop();
                break;
            case SoundGame.Enemyfire:
                enemytankfire.Stop();
                break;
            case SoundGame.OrderRecieved:
                orderrecieved.Stop();
                break;
            case SoundGame.InforcementArived:
                inforcementarrived.Stop();
                break;
            case SoundGame.GoGoGo:
                gogogo.Stop();
                break;
            case SoundGame.VisualOnTarget:
                visualontarget.Stop();
                break;
            case SoundGame.DemoAircraft:
                demoaircraft.Stop();
                break;


        }

    }
}
