/*
 * Main menu: on start it resets time scale to 1 and shows an AdBuddiz ad; its public methods load
 * the level or leaderboard scenes, open the store page, or quit.
 */
using UnityEngine;

public class Level0Main : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale=1;
		AdbuddizAds ();
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
	}
	void Update() {
		// On Android the back button arrives as Escape, so it also quits from this menu.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
	public void loadLevelsMenu(){
		Application.LoadLevel ("Levels");
	}
	public void ExitCommand(){
		Application.Quit();
	}
	public void leaderBoardLoad(){
		Application.LoadLevel ("lead");
	}
	public void soundMenu(){}
	public void rateMe(){
		Application.OpenURL("market://details?id=quanovo.app.ninjarun");
	}
	public void AdbuddizAds()
	{
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
		AdBuddizBinding.ShowAd();
	}
}
