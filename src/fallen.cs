using UnityEngine;

public class fallen : MonoBehaviour
{
    public Rigidbody2D Brick;
    public GameObject rope;
    Animator anim2d;
	// Use this for initialization
	void Start ()
    {
        anim2d = rope.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "ninja")
        {
            // Turning off isKinematic hands the brick to physics so gravity drops it while the
            // rope animation plays.
            Brick.isKinematic = false;
            anim2d.SetTrigger("play");
        }
    }
}
