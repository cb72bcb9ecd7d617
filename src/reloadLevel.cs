/*
 * Level menu controls: Escape returns to the "levels" scene, and the replay and back buttons load
 * a scene and then set up and show an ad.
 */
using UnityEngine;

public class reloadLevel : MonoBehaviour
{
    /// <summary>
    /// Name of the scene that replay loads, normally the current level's own scene.
    /// </summary>
    public string str;

	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("levels");
        }
    }

    public void replay()
    {
        
        // The scene is requested first, and the ad key, cache and show calls run right after it,
        // in the same call.
        Application.LoadLevel(str);
        AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
        AdBuddizBinding.CacheAds();
        AdBuddizBinding.ShowAd();
    }

    public void BackToLevelsMenu()
    {
        Application.LoadLevel("levels");
        AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
        AdBuddizBinding.CacheAds();
        AdBuddizBinding.ShowAd();
    }
}
