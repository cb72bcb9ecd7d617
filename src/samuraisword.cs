/*
 * Controls the samurai's animation and death. Its sword kills the player's head only while the
 * attack animation is playing.
 */
using UnityEngine;

public class samuraisword : MonoBehaviour
{
    public GameObject sam;
    Animator samAnim;
    public GameObject DesSam;
    

    // Use this for initialization
    void Start ()
    {
        samAnim = sam.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }

    public void attack()
    {
        samAnim.SetTrigger("Attack");
    }

    public void deadSam()
    {
        samAnim.SetTrigger("die");
        // The 0.8 second delay lets the die animation play before DesSam is removed.
        Destroy(DesSam, 0.8f);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "playerHp")
        {
            // Only the layer 0 state named "attacksam" is lethal, so touching the sword at any
            // other time does no harm.
            if (samAnim.GetCurrentAnimatorStateInfo(0).IsName("attacksam"))
            {
                collision.gameObject.GetComponent<head>().Dead(true);
            }
        }
    }
}
