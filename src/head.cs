/*
 * Passes a lethal hit on to the ninja; calling Dead(false) changes nothing.
 */
using UnityEngine;

public class head : MonoBehaviour
{
    public GameObject Ninja;

    void Start ()
    {
        
    }
	
    void Update ()
    {
		
    }

    public void Dead(bool dead)
    {
        if (dead== true)
        {
            Ninja.GetComponent<playerControl>().dead = true;
        }
    }
}
