/*
 * A villain entering this trigger starts the run by enabling camera follow and setting the ninja's
 * startRun flag; Replay reloads the first level.
 */
using UnityEngine;

public class StartGame : MonoBehaviour
{
    public GameObject NinjaPref;
    public GameObject cam;
    void Start ()
    {
		
	}
	void Update ()
    {
		
	}
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "villain")
        {
            // Both the camera and the ninja are touched only when NinjaPref is assigned.
            if (NinjaPref)
            {
                cam.GetComponent<cameraFollow>().enabled = true;
                NinjaPref.GetComponent<playerControl>().startRun = true;
            }
        }
    }

    public void Replay()
    {
        Application.LoadLevel("level1");
    }
}
