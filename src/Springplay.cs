/*
 * A spring that fires its "spring" animation and gives the ninja a super jump on contact.
 */
using UnityEngine;

public class Springplay : MonoBehaviour
{
    Animator spr;

    void Start ()
    {
        // The Animator is cached once here and reused on each trigger hit.
        spr = GetComponent<Animator>();
    }
	
    void Update ()
    {
		
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "ninja")
        {
            spr.SetTrigger("spring");
            collision.gameObject.GetComponent<playerControl>().SuperJump();
        }
    }
}
