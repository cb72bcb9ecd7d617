using UnityEngine;

public class savePref : MonoBehaviour
{
    public int coins;

    public string str;
    public int lvlcount;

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
            coins = collision.gameObject.GetComponent<playerControl>().point;
            // Keeps the best coin count for the level under key str. A missing key reads as 0, so
            // a first positive score is always saved.
            if (PlayerPrefs.GetInt(str) < coins)
            {
                PlayerPrefs.SetInt(str, coins);
                PlayerPrefs.Save();
                PlayerPrefs.SetInt("levels", Mathf.Max(PlayerPrefs.GetInt("levels"), lvlcount));
                PlayerPrefs.Save();
            }
            
            // The unlock count is raised on every finish, whether or not the score is a new best,
            // and never lowered by replaying an earlier level.
            PlayerPrefs.SetInt("levels", Mathf.Max(PlayerPrefs.GetInt("levels"), lvlcount));
            PlayerPrefs.Save();
        }
    }
}
