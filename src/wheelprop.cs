using UnityEngine;

public class wheelprop : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any object tagged "ninja" entering kills it; it must carry playerControl.
	/// </summary>
	void OnTriggerEnter2D (Collider2D collision) {

		if ( collision.gameObject.tag == "ninja") {

			collision.gameObject.GetComponent<playerControl>().dead= true;
		}
	}
}
