using UnityEngine;

public class destBlacknin : MonoBehaviour
{
    public GameObject BlackNin;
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
            // Only the first ninja contact activates BlackNin. Later contacts find it already
            // active.
            if(BlackNin.active == false)
            {
                BlackNin.SetActive(true);
            }
        }
    }
}
