/*
 * These tests drive the example's scenes through the same text commands that the console takes,
 * then check the objects, animator states, PlayerPrefs and loaded scene name. The constructor
 * clears all static engine state before each test. Each test opens a scene with Program.Open,
 * which loads it and runs one frame, and then issues commands that each end with a frame. Find
 * sees only active objects, while Shown and Gone look through every object in the scene, inactive
 * ones included.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test for each part of the game, run through the example's own scenes.
public class GameTests
{
    public GameTests()
    {
        // xUnit builds a new instance for each test, so each test starts with no saved values, no
        // objects and normal time.
        Host.Reset();
    }

    static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Program.Command(command);
        }
    }

    static GameObject Find(string name)
    {
        return Program.Find(name);
    }

    static bool Shown(string name)
    {
        // This reads Host.objects directly, so an inactive object gives false instead of making
        // Find throw. Single throws if the name is missing or appears twice.
        return Host.objects.Single(obj => obj.name == name).activeSelf;
    }

    static bool Gone(string name)
    {
        // The tag is checked as well, so "Star" covers thrown clones named "star(Clone)".
        return !Host.objects.Any(obj => obj.name == name || obj.tag == name);
    }

    static bool Plays(string name, string state)
    {
        return Find(name).GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);
    }

    static playerControl Ninja()
    {
        return Find("ninja").GetComponent<playerControl>();
    }

    [Fact]
    public void MainMenu()
    {
        // Opening the main menu must bring time back to its normal scale.
        Time.timeScale = 0;
        Program.Open("main");
        Assert.Equal(1, Time.timeScale);
        Run("click loadLevelsMenu");
        Assert.Equal("Levels", Application.loadedLevelName);
        Program.Open("main");
        Run("click leaderBoardLoad");
        Assert.Equal("lead", Application.loadedLevelName);
        Program.Open("main");
        Run("key Escape");
        Assert.True(Host.quit);
    }

    [Fact]
    public void LevelsMenu()
    {
        PlayerPrefs.SetInt("levels", 3);
        PlayerPrefs.SetInt("lv1points", 4);
        Program.Open("Levels");
        Assert.True(Shown("lvl2") && Shown("lvl3"));
        // With "levels" at 3, only the buttons up to lvl3 are shown.
        Assert.DoesNotContain(new[] { "lvl4", "lvl5", "lvl6", "lvl7", "lvl8" }, Shown);
        Assert.Equal("4", Find("lv1score").GetComponent<UILabel>().text);
        // A label left unassigned is skipped.
        Find("menu").GetComponent<levelscam>().lv8score = null;
        Run("click loadlv3");
        Assert.Equal("level3", Application.loadedLevelName);
        Program.Open("Levels");
        // The key makes a script call LoadLevel during a frame. The load happens at the start of
        // the next frame, so the empty command is needed before checking.
        Run("key Escape", "");
        Assert.Equal("main", Application.loadedLevelName);
    }

    [Fact]
    public void Leaderboard()
    {
        PlayerPrefs.SetInt("lv1points", 12);
        PlayerPrefs.SetInt("lv2points", 30);
        Program.Open("lead");
        // The total is 12 + 30 = 42.
        Assert.Equal(42, PlayerPrefs.GetInt("TotalGold"));
        Assert.Equal("42", Find("Leadtext").GetComponent<UILabel>().text);
    }

    [Fact]
    public void RunStart()
    {
        Program.Open("level1");
        Run("");
        Assert.True(Plays("villain", "run"));
        Assert.Equal(5, Find("villain").GetComponent<Rigidbody2D>().velocity.x);
        // The ninja reaching the start line alone does not start the run; the villain reaching it
        // does.
        Run("touch start");
        Assert.False(Ninja().startRun);
        Transform camera = Find("camera").transform;
        // Contact has moved the ninja to the start at x 2, and the camera sits at x 3, so distance
        // is 1. After "touch coin2" moves the ninja to 5, the camera should be at 6.
        float distance = camera.position.x - Find("ninja").transform.position.x;
        Run("touch start villain");
        Assert.True(Ninja().startRun && Plays("ninja", "walk_ninju"));
        Assert.Equal(Ninja().speed, Find("ninja").GetComponent<Rigidbody2D>().velocity.x);
        Run("touch coin2");
        Assert.Equal(5 + distance, camera.position.x);

        // A start line with no ninja set starts nothing.
        Program.Open("level1");
        Find("start").GetComponent<StartGame>().NinjaPref = null;
        Run("touch start villain");
        Assert.False(Ninja().startRun || Find("camera").GetComponent<cameraFollow>().enabled);
    }

    [Fact]
    public void Moves()
    {
        Program.Open("level1");
        Run("key space", "", "click JumpButton");
        Assert.True(Plays("ninja", "idle"));
        Run("touch start villain");
        Transform ninja = Find("ninja").transform;
        // At y 3, GroundCheck is at 2.5, away from the ground, so neither the d key nor the slide
        // button changes the state.
        ninja.position = new Vector3(0, 3, 0);
        Run("key d", "", "click SlideButton");
        Assert.True(Plays("ninja", "walk_ninju"));
        ninja.position = new Vector3(0, 0, 0);
        Run("key space", "");
        Assert.True(Plays("ninja", "jump"));
        // AddForce adds 700 × 0.02 = 14 to the vertical velocity.
        Assert.Equal(Ninja().jumpForce * 0.02f, Find("ninja").GetComponent<Rigidbody2D>().velocity.y, 3);
        foreach (var (key, button, state) in new[] { ("x", "SlideButton", "slide"), ("d", "FrontJumpButton", "front jump"), ("space", "JumpButton", "jump") })
        {
            Run("key " + key, "");
            Assert.True(Plays("ninja", state));
            // A frame later, pressing the same move's button leaves the state unchanged.
            Run("", "click " + button);
            Assert.True(Plays("ninja", state));
        }
    }

    [Fact]
    public void Stars()
    {
        Program.Open("level1");
        Run("click FireButton");
        GameObject star = Find("Star");
        Assert.Equal(Find("hand").transform.position, star.transform.position);
        Assert.Equal(Ninja().starSpeed, star.GetComponent<Rigidbody2D>().velocity.x);
        // The throw's own frame plus 145 frames is about 2.92 s, and the star remains. After 10
        // more frames, about 3.12 s, it has been removed.
        Run("wait 2.9");
        Assert.False(Gone("Star"));
        Run("wait 0.2");
        Assert.True(Gone("Star"));
    }

    [Fact]
    public void Coins()
    {
        Program.Open("level1");
        Run("touch coin1", "touch coin2");
        Assert.Equal(2, Ninja().point);
        Assert.Equal("2", Find("score").GetComponent<UILabel>().text);
        Assert.True(Gone("coin1") && Gone("coin2"));
    }

    [Fact]
    public void Spring()
    {
        Program.Open("level1");
        Run("touch spring");
        Assert.True(Plays("spring", "bounce"));
        // The spring's force of 2500 gives a vertical velocity of 2500 × 0.02 = 50.
        Assert.Equal(2500 * 0.02f, Find("ninja").GetComponent<Rigidbody2D>().velocity.y, 3);
    }

    [Fact]
    public void Hazards()
    {
        foreach (string hazard in new[] { "pole", "wheel", "brick" })
        {
            Program.Open("level1");
            Run("touch start villain", "touch " + hazard);
            Assert.True(Ninja().dead && !Ninja().startRun && Plays("ninja", "dead"));
            Assert.True(Shown("refresh"));
        }
        Program.Open("level1");
        Run("touch trap");
        Assert.False(Find("brick").GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(Plays("rope", "fall"));
    }

    [Fact]
    public void BlackNinja()
    {
        Program.Open("level1");
        Assert.False(Shown("blackninja"));
        Run("touch ambush", "touch ambush");
        Assert.True(Shown("blackninja"));
        Run("touch blackninja");
        Assert.True(Ninja().dead && Shown("explosion"));

        Program.Open("level1");
        // One star hit leaves the black ninja idle; a second hit kills it.
        Run("touch ambush", "click FireButton", "touch blackninja star");
        Assert.True(Plays("blackninja", "idle"));
        Run("click FireButton", "touch blackninja star");
        Assert.True(Plays("blackninja", "dead"));
        // "wait 0.66" runs 33 frames. The black ninja is removed only on the frame after them, by
        // which point the destroy delay has passed.
        Run("wait 0.66");
        Assert.False(Gone("blackninja"));
        Run("");
        Assert.True(Gone("blackninja"));
    }

    [Fact]
    public void Samurai()
    {
        Program.Open("level1");
        Run("touch sword head");
        Assert.False(Ninja().dead);
        // The sword kills only after the tripwire has been touched.
        Run("touch tripwire", "touch sword head");
        Assert.True(Ninja().dead);

        Program.Open("level1");
        Run("click FireButton", "touch samurai star");
        Assert.True(Plays("samurai", "idle"));
        Run("click FireButton", "touch samurai star");
        Assert.True(Plays("samurai", "dead"));
        Run("wait 0.76");
        Assert.False(Gone("samurai"));
        Run("");
        // Removing an object also removes its children, so the sword goes with the samurai.
        Assert.True(Gone("samurai") && Gone("sword"));
    }

    [Fact]
    public void Caught()
    {
        Program.Open("level1");
        Run("touch start villain", "touch ninja villain");
        Assert.True(Ninja().dead && Ninja().catching && !Ninja().startRun);
        Assert.False(Find("camera").GetComponent<cameraFollow>().enabled);
        Run("touch finish villain");
        // Once the villain reaches the finish, the caught ninja is placed at the villain's
        // CatchPoint.
        Assert.Equal(Find("CatchPoint").transform.position, Find("ninja").transform.position);
        Assert.True(Plays("villain", "levelEnd"));
    }

    [Fact]
    public void Goal()
    {
        Program.Open("level1");
        Run("touch coin1", "touch coin2", "touch goal");
        Assert.True(Shown("refresh") && Plays("ninja", "idle"));
        Assert.False(Ninja().enabled);
        Assert.Equal(2, PlayerPrefs.GetInt("lv1points"));
        // The goal of level 1 unlocks up to level 2, from lvlcount n + 1.
        Assert.Equal(2, PlayerPrefs.GetInt("levels"));
        Program.Open("level3");
        Run("touch goal");
        Program.Open("level1");
        Run("touch coin1", "touch goal");
        // A later run that collects fewer coins does not lower the saved points. The unlocked
        // count also stays at 4 from level 3 rather than dropping to 2.
        Assert.Equal(2, PlayerPrefs.GetInt("lv1points"));
        Assert.Equal(4, PlayerPrefs.GetInt("levels"));
    }

    [Fact]
    public void Pause()
    {
        Program.Open("level1");
        Run("click Pausing", "touch start villain");
        Assert.Equal(0, Time.timeScale);
        // While time is paused, starting the run leaves the ninja idle, and it only changes to
        // walk_ninju after unpausing.
        Assert.True(Plays("ninja", "idle"));
        Run("click Pausing");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Plays("ninja", "walk_ninju"));
    }

    [Fact]
    public void ReplayAndBack()
    {
        Program.Open("level3");
        Run("touch coin1", "click replay");
        Assert.Equal("level3", Application.loadedLevelName);
        Assert.Equal(0, Ninja().point);
        Run("click BackToLevelsMenu");
        Assert.Equal("Levels", Application.loadedLevelName);
        Program.Open("level3");
        Run("key Escape", "");
        Assert.Equal("Levels", Application.loadedLevelName);
        Program.Open("level3");
        // Method names are matched with case, so "Replay" and "replay" call different methods.
        // This one leads to level1.
        Run("click Replay");
        Assert.Equal("level1", Application.loadedLevelName);
    }
}
