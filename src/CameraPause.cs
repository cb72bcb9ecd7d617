using UnityEngine;

public class CameraPause : MonoBehaviour
{
    bool pause;
    // Use this for initialization
    void Start ()
    {
        pause = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}

    /// <summary>
    /// Toggles the pause. A timeScale of 0 stops physics and scaled time until the next call
    /// restores 1.
    /// </summary>
    public void Pausing()
    {
        if(pause == false)
        {
            Time.timeScale = 0;
            pause = true;
        }
        else if(pause == true)
        {
            Time.timeScale = 1;
            pause = false;
        }
    }
}
