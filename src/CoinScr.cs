using UnityEngine;

public class CoinScr : MonoBehaviour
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
        if (collision.gameObject.tag == "ninja")
        {
            // GrabPoint is found by name through SendMessage, so renaming it breaks pickup without
            // a compile error.
            collision.gameObject.GetComponent<playerControl>().SendMessage("GrabPoint");
            Destroy(gameObject);
        }
    }
}
