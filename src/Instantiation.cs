/*
 * On Start, spawns 25 copies of tank at the integer points (0..4, 0..4, 0).
 */
using UnityEngine;

public class Instantiation : MonoBehaviour
{


    public GameObject tank;

    private void Start()
    {
       for(int j = 0; j < 5; j++)
        {
            for(int i = 0; i < 5; i++)
            Instantiate(tank, new Vector3(i, j, 0 ),Quaternion.identity);
        }
    }

}
