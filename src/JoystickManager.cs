/*
 * Tracks whether the on-screen joystick is held: joyPress sets the flag, and joysticrelease clears
 * it and moves the joystick back to its local origin, which also happens once on Start.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class JoystickManager : MonoBehaviour
{
    public GameObject joystick;

    public bool isjoypressed;

    public float joyHor;

    float presstime;
    
    void Start()
    {
        joysticrelease();
    }

   
    public void joysticrelease()
    {
        isjoypressed = false;

        joystick.transform.localPosition = new Vector3(0, 0, 0);
    }

    public void joyPress()
    {
        isjoypressed = true;

        
    }
}
