/*
 * When the ninja enters this trigger, the level ends: the reached button is shown, player control
 * is switched off and the ninja's animation drops to idle, then the Android activity is asked to
 * play ads.
 */
using UnityEngine;

public class Player_Reached : MonoBehaviour
{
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
            collision.gameObject.GetComponent<playerControl>().reachedButtonShow();
            // Disabling the component after calling reachedButtonShow leaves the button shown
            // while the player's own update logic stops running.
            collision.gameObject.GetComponent<playerControl>().enabled = false;
            Animator anim = collision.gameObject.GetComponent<Animator>();
            anim.SetBool("StartGame", false);
            anim.SetTrigger("idle");

            // Reaches the current Android activity through the UnityPlayer class and calls its
            // PlayAds method, then disposes both Java references.
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject myActObj = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            myActObj.Call("PlayAds");
            myActObj.Dispose();
            unityPlayer.Dispose();

        }
    }
}
