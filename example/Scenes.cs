// The engine's part that the Unity editor holds: the scenes in build order, with their objects and the
// references that the scripts get in the Inspector. The example and the tests build their scenes here.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the scenes that Application.LoadLevel runs; every GameObject made here joins
/// Engine.objects of the scene being loaded.
/// </summary>
public static class Scenes
{
    /// <summary>The panels, buttons, texts and locks of the loaded scene, as the screen shows them.</summary>
    static readonly List<GameObject> screen = new List<GameObject>();

    /// <summary>
    /// The list is cleared first, so calling this before each test adds no duplicate scenes. Index
    /// 0 is the menu and index N is levelN; all ten levels share one builder, so any difference
    /// between levels comes from the scripts.
    /// </summary>
    public static void Register()
    {
        Engine.scenes.Clear();
        Engine.scenes.Add(("menu", Menu));
        for (int level = 1; level <= 10; level++)
        {
            Engine.scenes.Add(("level" + level, Level));
        }
    }

    /// <summary>
    /// Find returns null for an unknown name, and calling GetComponent on it then throws. Several
    /// scripts share the "menu" object, so Get&lt;levelscript&gt;("menu") works.
    /// </summary>
    public static T Get<T>(string name) where T : Component => Engine.Find(name).GetComponent<T>();

    /// <summary>What the screen shows: its active panels and buttons, and each text with its value.</summary>
    public static string Screen() => string.Join(" ", screen.Where(o => o.activeSelf)
        .Select(o => o.GetComponent<Text>() is Text text ? o.name + "=" + text.text : o.name));

    /// <summary>
    /// The object joins screen in creation order, which is the order Screen lists it in; inactive
    /// objects are left out until a script activates them.
    /// </summary>
    static GameObject Ui(string name, bool active = true)
    {
        GameObject ui = new GameObject(name);
        ui.SetActive(active);
        screen.Add(ui);
        return ui;
    }

    /// <summary>Gives each GameObject field of the script a screen object of the field's name.</summary>
    static void Wire(MonoBehaviour script)
    {
        // GetFields() returns only public fields, and the exact type must be GameObject. The
        // field's name becomes the object's name, which is how tests find "quitpanel" or "lock4".
        foreach (var field in script.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            field.SetValue(script, Ui(field.Name));
        }
    }

    /// <summary>
    /// The Text starts null, so Screen shows "name=" until a script sets it.
    /// </summary>
    static Text Label(string name) => Ui(name).AddComponent<Text>();

    /// <summary>
    /// Not added to screen; the Animator starts disabled so a test can see a script turn it on, and
    /// z places the object along the run.
    /// </summary>
    static GameObject Animated(string name, float z)
    {
        GameObject animated = new GameObject(name);
        animated.AddComponent<Animator>().enabled = false;
        animated.transform.position = new Vector3(0, 0, z);
        return animated;
    }

    static void Menu()
    {
        // LoadLevel clears Engine.objects but not this list, so without the clear the previous
        // scene's panels would still show.
        screen.Clear();
        GameObject canvas = new GameObject("menu");
        menuscript menu = canvas.AddComponent<menuscript>();
        Wire(menu);
        // mainaud is an AudioSource, so Wire skips it and it is set here.
        menu.mainaud = new GameObject("mainaud").AddComponent<AudioSource>();
        Wire(canvas.AddComponent<levelscript>());
        canvas.AddComponent<adInitialize>();
    }

    /// <summary>One builder for all ten levels: the player runs along +z past the targets and obstacles.</summary>
    static void Level()
    {
        screen.Clear();
        // Kept in locals because _Player and guiscript must hold the very same hud, back and
        // game-over objects.
        GameObject hud = Ui("hud");
        GameObject back = Ui("back", false);
        GameObject gameoverpanel = Ui("gameoverpanel");

        GameObject player = new GameObject("player");
        _Player run = player.AddComponent<_Player>();
        // The level6 test expects z ≈ 91 after 182 frames, which is 0.5 a frame.
        run.speed = 0.5f;
        run.hud1 = hud;
        run.back = back;
        run.gameoverpanel1 = gameoverpanel;
        run.ballpanel = Ui("ballpanel");
        run.levelcomplete = Ui("levelcomplete");
        run.ballcount = Label("ballcount");
        run.scorecount = Label("scorecount");
        run.targetcount = Label("targetcount");
        run.aud = new GameObject("sound").AddComponent<AudioSource>();
        run.aud1 = new GameObject("music").AddComponent<AudioSource>();
        run.psound = new AudioClip("point");
        run.gsound = new AudioClip("glass");
        run.collidesound = new AudioClip("collide");
        run.highglass1 = Animated("highglass1", 200);
        run.smallglass1 = Animated("smallglass1", 150);
        run.highglass2 = Animated("highglass2", 210);

        // The template is tagged "ball" and stays unthrown; control1 throws clones of it, and
        // Clone gives each clone its own ThrowPlayerObj and Rigidbody.
        GameObject ball = new GameObject("ball", "ball");
        ball.AddComponent<ThrowPlayerObj>();
        control1 thrower = player.AddComponent<control1>();
        thrower.sphere = ball.AddComponent<Rigidbody>();
        thrower.instanite = new GameObject("spawnpoint");
        // A thrown ball starts at this point.
        thrower.instanite.transform.position = new Vector3(0, 1, 1);

        guiscript gui = new GameObject("gui").AddComponent<guiscript>();
        gui.hud2 = hud;
        gui.back1 = back;
        gui.gameoverpanel = gameoverpanel;
        gui.playerscript = player;
        gui.pausepanel = Ui("pausepanel");
        gui.pausebutton = Ui("pausebutton");

        // The "MainCamera" tag lets Camera.main find it; the Rigidbody receives the force that
        // camscript adds.
        GameObject camera = new GameObject("Main Camera", "MainCamera");
        camera.transform.position = new Vector3(0, 3, -10);
        camera.AddComponent<Camera>();
        camera.AddComponent<Rigidbody>();
        camera.AddComponent<camscript>();

        foreach (string colour in new[] { "red", "blue", "green" })
        {
            // Tagged with the colour, which is what ThrowPlayerObj compares.
            new GameObject(colour + "target", colour);
        }
        // Tagged "friend" so a ball hit counts as breaking the glass; tests send its Collider as
        // the trigger argument.
        new GameObject("glass", "friend").AddComponent<Collider>();
        // Gravity starts off; the test expects the player's hit to turn it on.
        new GameObject("enemy", "enemy").AddComponent<Rigidbody>().useGravity = false;
        new GameObject("finishdoor", "finishdoor");
        new GameObject("spinner").AddComponent<rotation>();
        new GameObject("tire").AddComponent<tirerotation>();

        buttonscript button = new GameObject("button").AddComponent<buttonscript>();
        button.leftdoor = Animated("leftdoor", 60);
        button.rightdoor = Animated("rightdoor", 60);
        button.colliderr = new GameObject("buttoncollider");
        button2script button2 = new GameObject("button2").AddComponent<button2script>();
        button2.leftdoor1 = Animated("leftdoor1", 120);
        button2.rightdoor1 = Animated("rightdoor1", 120);
        button2.colliderr = new GameObject("button2collider");
        button2.playerscript1 = player;
        // A template: completing level3 through button2 is expected to leave one "admob(Clone)".
        button2.admob = new GameObject("admob");
    }
}
