/*
 * Runs the level select screen. It starts with levels 2 to 8 hidden and time running, then on
 * every frame unlocks level buttons from the stored "levels" count and refreshes each level's
 * score label. Escape returns to the main scene, and each loadlv method loads its level scene by
 * name.
 */
using UnityEngine;

public class levelscam : MonoBehaviour
{
    public GameObject lvl2;
    public GameObject lvl3;
    public GameObject lvl4;
    public GameObject lvl5;
    public GameObject lvl6;
    public GameObject lvl7;
    public GameObject lvl8;


    public GameObject lv1score;
    public GameObject lv2score;
    public GameObject lv3score;
    public GameObject lv4score;
    public GameObject lv5score;
    public GameObject lv6score;
    public GameObject lv7score;
    public GameObject lv8score;


    // Use this for initialization
    void Start()
    {
        lvl2.SetActive(false);
        lvl3.SetActive(false);
        lvl4.SetActive(false);
        lvl5.SetActive(false);
        lvl6.SetActive(false);
        lvl7.SetActive(false);
        lvl8.SetActive(false);
        // Time scale is reset to 1 because a pause in a level sets it to 0, and that value would
        // otherwise carry over into this scene.
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Escape is also the Android back button, so pressing back here returns to the main menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("main");
        }

        // A stored count of n shows the buttons for levels 2 through n, and level 1 is never
        // hidden. For example, levels = 4 activates lvl2, lvl3 and lvl4. Any value outside 2 to 8,
        // including the default 0 for a missing key, leaves levels 2 to 8 hidden. Nothing here
        // deactivates buttons, so once shown they stay active for the rest of the scene. Because
        // this runs on every frame, a higher count written while the screen is open shows its
        // buttons on the next frame.
        if (PlayerPrefs.GetInt("levels") == 2)
        {
            lvl2.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("levels") == 3)
        {
            lvl3.SetActive(true);
            lvl2.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("levels") == 4)
        {
            lvl4.SetActive(true);
            lvl3.SetActive(true);
            lvl2.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("levels") == 5)
        {
            lvl5.SetActive(true);
            lvl4.SetActive(true);
            lvl3.SetActive(true);
            lvl2.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("levels") == 6)
        {
            lvl6.SetActive(true);
            lvl5.SetActive(true);
            lvl4.SetActive(true);
            lvl3.SetActive(true);
            lvl2.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("levels") == 7)
        {
            lvl7.SetActive(true);
            lvl6.SetActive(true);
            lvl5.SetActive(true);
            lvl4.SetActive(true);
            lvl3.SetActive(true);
            lvl2.SetActive(true);
        }

        else if (PlayerPrefs.GetInt("levels") == 8)
        {
            lvl8.SetActive(true);
            lvl7.SetActive(true);
            lvl6.SetActive(true);
            lvl5.SetActive(true);
            lvl4.SetActive(true);
            lvl3.SetActive(true);
            lvl2.SetActive(true);
        }
        // Each label is updated only when its field is assigned; the implicit bool check on a
        // GameObject is false for unassigned or destroyed objects. A level with no stored score
        // shows 0.
        if (lv1score)
        {
            lv1score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv1points").ToString();
        }
        if (lv2score)
        {
            lv2score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv2points").ToString();
        }
        if (lv3score)
        {
            lv3score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv3points").ToString();
        }
        if (lv4score)
        {
            lv4score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv4points").ToString();
        }
        if (lv5score)
        {
            lv5score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv5points").ToString();
        }
        if (lv6score)
        {
            lv6score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv6points").ToString();
        }
        if (lv7score)
        {
            lv7score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv7points").ToString();
        }
        if (lv8score)
        {
            lv8score.GetComponent<UILabel>().text = PlayerPrefs.GetInt("lv8points").ToString();
        }
    }

    /// <summary>
    /// These methods take no arguments, so each one can be hooked up directly as a button callback.
    /// </summary>
    public void loadlv1()
    {
        Application.LoadLevel("level1");
    }

    public void loadlv2()
    {
        Application.LoadLevel("level2");
    }

    public void loadlv3()
    {
        Application.LoadLevel("level3");
    }

    public void loadlv4()
    {
        Application.LoadLevel("level4");
    }

    public void loadlv5()
    {
        Application.LoadLevel("level5");
    }

    public void loadlv6()
    {
        Application.LoadLevel("level6");
    }

    public void loadlv7()
    {
        Application.LoadLevel("level7");
    }

    public void loadlv8()
    {
        Application.LoadLevel("level8");
    }

    public void backToMainMenu()
    {
        Application.LoadLevel("main");
    }
}
