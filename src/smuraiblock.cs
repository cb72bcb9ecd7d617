using UnityEngine;

public class smuraiblock : MonoBehaviour {

	public GameObject sam;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Tripwire: the ninja entering makes sam attack; sam needs samuraisword.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collision) {

		if (collision.gameObject.tag == "ninja") {

			sam.GetComponent<samuraisword> ().attack();

		}
	}
}
