/*
 * Drives the villain: it runs while its animator has left the idle state, stops steering once it
 * catches the ninja, and plays the level-end animation after reaching a Finish trigger.
 */
using UnityEngine;

public class VillainScr : MonoBehaviour
{

    Animator Vanim;

    public GameObject villainman;
    public float speed;
    bool catching;

    public GameObject CatchingPoing;
    public GameObject cam;

    bool stop;

    // Use this for initialization
    void Start ()
    {
        Vanim = GetComponent<Animator>();
        stop = true;
        catching = false;
	}
    void FixedUpdate()
    {
        // stop starts true, so the villain runs as soon as layer 0 leaves "idleVillain"; after
        // Finished sets stop to false, LevelEnd is triggered on every fixed step.
        if (!Vanim.GetCurrentAnimatorStateInfo(0).IsName("idleVillain"))
        {
            if (stop)
            {
                StartRunning(true);
            }
        }
        if(stop == false)
        {
            StartRunning(false);
        }
    }
    void StartRunning(bool run)
    {
        
        if (run && !catching)
        {
            Vanim.SetBool("VillainRun", true);
            // Mathf.Sign returns 1 for zero, so a villain at rest is also pushed right. For
            // example, velocity (0, -2) with speed 5 becomes (5, -2), while a leftward velocity is
            // left as is.
            if (Mathf.Sign(this.GetComponent<Rigidbody2D>().velocity.x) > 0)
            {
                this.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(this.GetComponent<Rigidbody2D>().velocity.x) * speed, this.GetComponent<Rigidbody2D>().velocity.y);
            }

        }
        if (run == false)
            Vanim.SetTrigger("LevelEnd");

    }
    void Catch()
    {
        // Once catching is set, StartRunning(true) no longer sets VillainRun or velocity.
        catching = true;
            Vanim.SetBool("Catch",true);
      
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "ninja")
        {
            Catch();
            // Camera follow is switched off so the view stays put during the catch, and the ninja
            // is sent "Catch" to run its own handler.
            if (cam.GetComponent<cameraFollow>().enabled==true)
            {
                cam.GetComponent<cameraFollow>().enabled = false;
            }
            
            collision.gameObject.GetComponent<playerControl>().SendMessage("Catch");
        }
        if (collision.gameObject.tag == "Finish")
        {
            Finished();
        }
    }
    void Finished() 
    {
        if (stop)
        {
            stop = false;
        }
            StartRunning(false);
    }
}
