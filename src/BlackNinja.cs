/*
 * Enemy whose trigger contacts decide fights: a "ninja" touching it while idle is marked dead, and
 * each "Star" is destroyed and counted, two hits killing the enemy. Both outcomes remove it after
 * 0.7 seconds.
 */
using UnityEngine;

public class BlackNinja : MonoBehaviour {
	public GameObject Explos;
	private int hp;
	Animator NinAnim;
	float circleRadious = 0.2f;
	
	// Use this for initialization
	void Start () {
		hp = 0;
		NinAnim = this.GetComponent<Animator>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D (Collider2D collision) {
		if (collision.gameObject.tag == "ninja") {
			// It only attacks from the idle state, so a contact during another animation does
			// nothing.
			if (NinAnim.GetCurrentAnimatorStateInfo (0).IsName ("idle")) {
				NinAnim.SetTrigger ("Attack");
				if (!Explos.active) {
					Explos.SetActive (true);
				}
				collision.gameObject.GetComponent<playerControl> ().dead = true;
				Destroy (this.gameObject, 0.7f);
			}
		}
		if (collision.gameObject.tag == "Star") {
			Destroy (collision.gameObject);
			hp += 1;
			if (hp == 2 || hp > 2) {

				NinAnim.SetTrigger ("die");	
				
				Destroy (this.gameObject, 0.7f);
			}
		}
	}


}
