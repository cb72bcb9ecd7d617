/*
 * Runs the leaderboard screen: on start it shows ads and totals the stored scores of all eight
 * levels into TotalGold, which is saved and shown on a label. The other public methods show an ad,
 * and BacktoMain then loads the main scene.
 */
using UnityEngine;

public class leader : MonoBehaviour
{
    public GameObject Leadtext;
    public GameObject avatar;
    Texture defaulttexture;
    int Golds;

    public GameObject connectText;

    void Start ()
    {
        // SignIn only shows an ad, so Start shows one here and again after the ad cache is filled.
        SignIn();
        AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");

        AdBuddizBinding.CacheAds();
        AdBuddizBinding.ShowAd();

        // Keys that were never written read as 0, so unplayed levels add nothing. For example,
        // scores 3, 5 and 0 for the first three levels with none stored for the rest give 8.
        Golds = PlayerPrefs.GetInt("lv1points") + PlayerPrefs.GetInt("lv2points") +PlayerPrefs.GetInt("lv3points") + PlayerPrefs.GetInt("lv4points") + PlayerPrefs.GetInt("lv5points") + PlayerPrefs.GetInt("lv6points") + PlayerPrefs.GetInt("lv7points") + PlayerPrefs.GetInt("lv8points");

        PlayerPrefs.SetInt("TotalGold", Golds);
        PlayerPrefs.Save();

        // The label is set from the value read back from PlayerPrefs, which is the Golds total
        // that was just saved.
        Leadtext.GetComponent<UILabel>().text = PlayerPrefs.GetInt("TotalGold").ToString();

        

    }

    void FixedUpdate()
    {
        
        
    }

    public void BacktoMain()
    {
        AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");

        AdBuddizBinding.CacheAds();
        AdBuddizBinding.ShowAd();

        Application.LoadLevel("main");
    }
    public void LoadScore()
    {
        AdBuddizBinding.ShowAd();
    }
    
    public void SaveScore()
    {
        
        AdBuddizBinding.ShowAd();
    }

    public void SignIn()
    {

        AdBuddizBinding.ShowAd();
    }
}
