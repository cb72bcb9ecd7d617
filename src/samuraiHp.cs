/*
 * Counts star hits on the samurai and tells the sword to kill him from the second hit onwards.
 */
using UnityEngine;

public class samuraiHp : MonoBehaviour
{
    int hp;

    public GameObject samSword;

	// Use this for initialization
	void Start ()
    {
        hp = 0;
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Star")
        {
            // Every star that hits is destroyed, so no single star can be counted twice.
            Destroy(collision.gameObject);
            hp++;
            // Once hp reaches 2, deadSam is called again on every later star that lands before the
            // samurai object is destroyed.
            if(hp == 2 || hp > 2)
            {
                samSword.GetComponent<samuraisword>().deadSam();
            }
        }
    }
}
