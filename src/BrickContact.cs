using UnityEngine;

public class BrickContact : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "ninja")
        {
            collision.gameObject.GetComponent<playerControl>().dead = true;
            // The brick stays for three seconds after the hit before it is destroyed.
            Destroy(gameObject, 3);
        }
    }
}
