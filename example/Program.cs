// The engine's part: builds each scene from the game's scripts, runs frames on the engine stand-in, and takes a player's typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // Formatted numbers in Print, such as "0.00", then use a dot as the decimal sign whatever
        // the machine's culture is.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            // An unknown scene name makes Host.Load throw ArgumentException inside Open's frame,
            // so the program prints one error line and ends before any prompt.
            Open(args.Length > 0 ? args[0] : "main");
        }
        catch (ArgumentException e)
        {
            Console.WriteLine("error: " + e.Message);
            return;
        }
        Print();
        // The loop ends at the end of input, or after a command during which Application.Quit set
        // Host.quit.
        for (string line; !Host.quit && (line = Console.ReadLine()) != null; )
        {
            try
            {
                Command(line);
            }
            catch (Exception e)
            {
                // Calls made through reflection, such as "click" and every message a script
                // receives, come back wrapped in TargetInvocationException, so the inner message
                // is the one worth showing. A failed command does not end the loop, and the state
                // is still printed.
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
            Print();
        }
    }

    /// <summary>
    /// AddScene overwrites a name that is already there, so Open can be called again and again, as
    /// the tests do. LoadLevel only sets Host.pending; the frame that follows loads the scene, then
    /// runs Awake, Start, FixedUpdate and Update once.
    /// </summary>
    public static void Open(string scene)
    {
        AddScenes();
        Application.LoadLevel(scene);
        Host.Frame();
    }

    // Each command is followed by one frame.
    public static void Command(string line)
    {
        // A blank line gives no words, which falls to the empty case and runs just one frame. A
        // command that is missing its argument fails on words[1] and is reported by Main.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (words.Length > 0 ? words[0] : "")
        {
            case "click":
                // This takes the first behaviour of an active object, in Host.objects order, that
                // has a public method with exactly that name. The method is invoked with no
                // arguments, before the frame rather than inside it.
                MonoBehaviour script = Host.Behaviours().FirstOrDefault(b => b.GetType().GetMethod(words[1]) != null) ?? throw new ArgumentException("no button " + words[1]);
                script.GetType().GetMethod(words[1]).Invoke(script, null);
                break;
            case "key":
                Host.Press(words[1]);
                break;
            case "touch":
                // When no second name is given, the ninja is the object that comes to the first.
                // Contact moves it onto the first object's position, so a touch also relocates it.
                Host.Contact(Find(words[1]), Find(words.Length > 2 ? words[2] : "ninja"));
                break;
            case "wait":
                // Seconds are turned into frames of Time.fixedDeltaTime, and one frame fewer is
                // run here because Command ends with a frame. For example, "wait 2.9" rounds 2.9 /
                // 0.02 to 145 frames: 144 here and 1 below. Zero or negative waits run only that
                // final frame.
                for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.fixedDeltaTime); frames > 1; frames--)
                {
                    Host.Frame();
                }
                break;
            case "":
                break;
            default:
                throw new ArgumentException("unknown command " + words[0]);
        }
        Host.Frame();
    }

    // An active object by its name or its tag, so that a thrown star is found as "star".
    public static GameObject Find(string name)
    {
        // Objects are searched in Host.objects order, and inactive ones are skipped, so an object
        // that is set inactive cannot be found. The name must match exactly, but the tag matches
        // in any case. A thrown clone is named "star(Clone)", so only its tag "Star" matches
        // "star".
        return Host.objects.FirstOrDefault(obj => obj.activeSelf && (obj.name == name || string.Equals(obj.tag, name, StringComparison.OrdinalIgnoreCase))) ?? throw new ArgumentException("no object " + name);
    }

    static void Print()
    {
        Console.WriteLine($"== {Application.loadedLevelName} at {Host.time:0.00} s");
        foreach (GameObject obj in Host.objects.Where(obj => obj.activeSelf))
        {
            string line = $"  {obj.name} ({obj.transform.position.x:0.##}, {obj.transform.position.y:0.##})";
            Animator animator = obj.GetComponent<Animator>();
            Rigidbody2D body = obj.GetComponent<Rigidbody2D>();
            UILabel label = obj.GetComponent<UILabel>();
            playerControl ninja = obj.GetComponent<playerControl>();
            // These use Object's conversion to bool, so a missing component, or one whose object
            // is destroyed, adds nothing to the line.
            line += animator ? " state " + animator.state : "";
            line += body ? $" velocity ({body.velocity.x:0.##}, {body.velocity.y:0.##})" : "";
            line += label ? $" text \"{label.text}\"" : "";
            line += ninja ? $" point {ninja.point} dead {ninja.dead} startRun {ninja.startRun} catching {ninja.catching}" : "";
            Console.WriteLine(line);
        }
    }

    // The scenes, under the names the scripts load them by.
    static void AddScenes()
    {
        Host.AddScene("main", () => new GameObject("menu").AddComponent<Level0Main>());
        Host.AddScene("Levels", () =>
        {
            levelscam menu = new GameObject("menu").AddComponent<levelscam>();
            // Its fields are named after their objects: lvl2..lvl8 buttons, lv1score..lv8score labels.
            foreach (FieldInfo field in typeof(levelscam).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                field.SetValue(menu, field.Name.EndsWith("score") ? Label(field.Name) : new GameObject(field.Name));
            }
        });
        Host.AddScene("lead", () => new GameObject("leaderboard").AddComponent<leader>().Leadtext = Label("Leadtext"));
        // The copy into level is needed because all the lambdas share the loop variable. Without
        // it, each of the eight scenes would be built with n equal to 9, its value after the loop.
        for (int n = 1; n <= 8; n++)
        {
            int level = n;
            Host.AddScene("level" + level, () => Level(level));
        }
    }

    static GameObject Label(string name)
    {
        GameObject obj = new GameObject(name);
        obj.AddComponent<UILabel>();
        return obj;
    }

    // An object at its own x with a box collider.
    static GameObject Body(string name, float x, float y = 0)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        obj.AddComponent<Collider2D>();
        return obj;
    }

    // The controller asset's part: the state it starts in, then pairs of a parameter or state and the state it leads to.
    static Animator Anim(GameObject obj, string start, params string[] table)
    {
        Animator animator = obj.AddComponent<Animator>();
        animator.state = start;
        for (int i = 0; i < table.Length; i += 2)
        {
            // A later pair with the same key replaces an earlier one. An odd-length table fails on
            // table[i + 1]. A key that names a state makes that state last one frame, because
            // Host.Frame moves it on; for example, the villain's "idleVillain" becomes "run" on
            // the first frame.
            animator.table[table[i]] = table[i + 1];
        }
        return animator;
    }

    /// <summary>
    /// Every level has the same layout along x. Only the save key, the unlocked count and the
    /// reload scene name depend on n.
    /// </summary>
    static void Level(int n)
    {
        const int groundLayer = 8;
        GameObject camera = new GameObject("camera");
        camera.transform.position = new Vector3(3, 1, -10);
        cameraFollow follow = camera.AddComponent<cameraFollow>();
        // While it is disabled, its Start does not run. The offset is therefore taken from the
        // camera's and the ninja's positions at the moment following is switched on.
        follow.enabled = false;
        camera.AddComponent<CameraPause>();

        GameObject ninja = Body("ninja", 0);
        ninja.tag = "ninja";
        Host.Child(ninja, "GroundCheck", new Vector3(0, -0.5f, 0));
        GameObject hand = Host.Child(ninja, "hand", new Vector3(0.5f, 0.3f, 0));
        GameObject head = Host.Child(ninja, "head", new Vector3(0, 0.8f, 0));
        head.tag = "playerHp";
        head.AddComponent<Collider2D>();
        head.AddComponent<head>().Ninja = ninja;
        // Pairing "idle" with "idle" keeps the ninja in idle across frames, and it also makes an
        // "idle" trigger lead back to idle from any state. Move states such as "jump" are not
        // keys, so they last until another parameter arrives.
        Anim(ninja, "idle", "StartGame", "walk_ninju", "Jump", "jump", "Slide", "slide", "FrontJump", "front jump", "Dead", "dead", "Hanged", "hanged", "idle", "idle");
        ninja.AddComponent<Rigidbody2D>();
        follow.Ninja = ninja;

        GameObject ground = Body("ground", 12, -1);
        ground.layer = groundLayer;
        // The box spans x from -18 to 42 and y from -1.5 to -0.5. GroundCheck sits 0.5 below the
        // ninja, so at ninja y 0 it lies on the top edge and OverlapCircle finds the ground. At y
        // 3 it is 3 units away.
        ground.GetComponent<Collider2D>().size = new Vector2(60, 1);

        GameObject villain = Body("villain", -6);
        villain.tag = "villain";
        GameObject catchPoint = Host.Child(villain, "CatchPoint", new Vector3(1, 1, 0));
        Anim(villain, "idleVillain", "idleVillain", "run", "VillainRun", "run", "Catch", "catch", "LevelEnd", "levelEnd");
        villain.AddComponent<Rigidbody2D>();
        VillainScr villainScr = villain.AddComponent<VillainScr>();
        villainScr.speed = 5;
        villainScr.cam = camera;
        villainScr.CatchingPoing = catchPoint;

        StartGame start = Body("start", 2).AddComponent<StartGame>();
        start.NinjaPref = ninja;
        start.cam = camera;
        Body("coin1", 4).AddComponent<CoinScr>();
        Body("coin2", 5).AddComponent<CoinScr>();
        GameObject spring = Body("spring", 7);
        Anim(spring, "idle", "spring", "bounce");
        spring.AddComponent<Springplay>();
        Body("pole", 9).AddComponent<poleContact>();
        Body("wheel", 11).AddComponent<wheelprop>();

        GameObject trap = Body("trap", 13);
        GameObject brick = Host.Child(trap, "brick", new Vector3(0, 3, 0));
        brick.AddComponent<Collider2D>();
        // The brick stays kinematic until the trap's script releases it.
        brick.AddComponent<Rigidbody2D>().isKinematic = true;
        brick.AddComponent<BrickContact>();
        GameObject rope = Host.Child(trap, "rope", new Vector3(0, 5, 0));
        Anim(rope, "idle", "play", "fall");
        fallen fall = trap.AddComponent<fallen>();
        fall.Brick = brick.GetComponent<Rigidbody2D>();
        fall.rope = rope;

        GameObject blackNinja = Body("blackninja", 17);
        GameObject explosion = Host.Child(blackNinja, "explosion", new Vector3(0, 0, 0));
        explosion.SetActive(false);
        // Both start inactive, so Find and Behaviours ignore them until something calls
        // SetActive(true).
        blackNinja.SetActive(false);
        Anim(blackNinja, "idle", "Attack", "attack", "die", "dead");
        blackNinja.AddComponent<BlackNinja>().Explos = explosion;
        Body("ambush", 15).AddComponent<destBlacknin>().BlackNin = blackNinja;

        GameObject samurai = Body("samurai", 21);
        GameObject sword = Host.Child(samurai, "sword", new Vector3(-1, 0, 0));
        sword.AddComponent<Collider2D>();
        GameObject tripwire = Host.Child(samurai, "tripwire", new Vector3(-2, 0, 0));
        tripwire.AddComponent<Collider2D>();
        Anim(samurai, "idle", "Attack", "attacksam", "die", "dead");
        samurai.AddComponent<samuraiHp>().samSword = sword;
        samuraisword samuraiSword = sword.AddComponent<samuraisword>();
        samuraiSword.sam = samurai;
        samuraiSword.DesSam = samurai;
        tripwire.AddComponent<smuraiblock>().sam = sword;

        GameObject goal = Body("goal", 24);
        goal.AddComponent<Player_Reached>();
        savePref save = goal.AddComponent<savePref>();
        save.str = "lv" + n + "points";
        // The last level unlocks no further one; the levels menu shows all buttons up to 8 only.
        save.lvlcount = Math.Min(n + 1, 8);
        Body("finish", 26).tag = "Finish";
        GameObject score = Label("score");
        GameObject refresh = new GameObject("refresh");
        new GameObject("hud").AddComponent<reloadLevel>().str = "level" + n;

        // Prefab takes the star out of Host.objects, so it gets no frames and is not printed or
        // found. Components added afterwards still belong to it, and Instantiate copies them into
        // the scene.
        GameObject star = Host.Prefab("star");
        star.tag = "Star";
        star.AddComponent<Rigidbody2D>();
        star.AddComponent<Collider2D>();
        star.AddComponent<throwScript>();

        // The builder runs inside Load, before that frame's Awake and Start pass. These fields are
        // therefore set before playerControl's Start reads them.
        playerControl player = ninja.AddComponent<playerControl>();
        player.speed = 5;
        player.jumpForce = 700;
        player.FrontjumpForce = 900;
        player.star = star.GetComponent<Rigidbody2D>();
        player.starSpeed = 10;
        player.Hand_position = hand.transform;
        player.CatchPoint = catchPoint.transform;
        player.scorObj = score;
        player.refreshButton = refresh;
        // This is a mask rather than a layer number: 1 << 8 is 256, which OverlapCircle tests
        // against 1 << obj.layer.
        player.groundLayer = 1 << groundLayer;
    }
}
