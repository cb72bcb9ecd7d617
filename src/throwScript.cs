using UnityEngine;

public class throwScript : MonoBehaviour {

	void Awake() {



	}

	// Use this for initialization
	void Start () {
	
		// Each thrown star is destroyed three seconds after it spawns.
		Destroy (this.gameObject, 3f);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
