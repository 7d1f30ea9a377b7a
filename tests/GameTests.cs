/*
 * xUnit tests that play the game's scripts through the scene builders and Engine.Frame, as the
 * example does, and check what the screen objects, PlayerPrefs, the game's statics and the ad
 * request log show. Each test first resets the shared statics in the constructor, then loads a
 * scene and runs one frame so that Awake and Start have run before anything is asserted. Clicks
 * and key presses hold for one frame only, so every input is followed by Engine.Frame. Hits and
 * triggers reach the scripts through SendMessage rather than physics, and waits are whole frames
 * of scaled time.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The statics of the game and of the engine's stand-in live across tests, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so this resets every static a test reads before
    /// it starts. Time.time is not reset, which does not matter because Invoke stores due times
    /// relative to it and LoadLevel drops pending Invokes.
    /// </summary>
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        control1.ballleft = 0;
        _Player.nopause = false;
        // Set back to true so that the first menu load in a test sets up the ads again, as the
        // last test expects.
        adInitialize.initializeOnce = true;
        ThrowPlayerObj.scoreredd = ThrowPlayerObj.scorebluee = ThrowPlayerObj.scoregreen = false;
        ThrowPlayerObj.glasssound = ThrowPlayerObj.isHit = false;
        AdsManager.Instance.asked.Clear();
        Scenes.Register();
    }

    /// <summary>
    /// LoadLevel only builds the objects; their Awake, Start and first Update run in the frame that
    /// follows.
    /// </summary>
    static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    /// <summary>
    /// The loop runs round(seconds × 60) + 1 frames: Run(3) is 181 frames, 182 with Load's frame,
    /// the factor used in TheSceneMovesWhileTimeRuns. While Time.timeScale is 0, scaled time stands
    /// still and no Invoke comes due.
    /// </summary>
    static void Run(float seconds)
    {
        for (int frame = 0; frame <= Math.Round(seconds / Engine.frameTime); frame++) Engine.Frame();
    }

    /// <summary>
    /// Engine.Find picks the newest object with the name, so "ball" is the unthrown template and
    /// "ball(Clone)" is the latest thrown ball.
    /// </summary>
    static void Hit(string name, string other) =>
        Engine.Find(name).SendMessage("OnCollisionEnter", new Collision(Engine.Find(other)));

    /// <summary>
    /// The glass Collider goes to the player's OnTriggerEnter or OnTriggerExit, as if the player
    /// ran through it.
    /// </summary>
    static void Trigger(string message) =>
        Engine.Find("player").SendMessage(message, Scenes.Get<Collider>("glass"));

    /// <summary>
    /// The press is cleared at the end of this frame, so each call is exactly one Escape.
    /// </summary>
    static void Escape()
    {
        Input.Press(KeyCode.Escape);
        Engine.Frame();
    }

    /// <summary>
    /// A frame follows each hit because the ball's score flags are bools; two blue hits with no
    /// frame between would raise the flag only once.
    /// </summary>
    static void ScoreBlue(int hits)
    {
        for (int i = 0; i < hits; i++)
        {
            Hit("ball", "bluetarget");
            Engine.Frame();
        }
    }

    /// <summary>
    /// Twenty-five clicks at the screen centre, one per frame, spend the 25 balls that
    /// AClickSpendsABall sees at the start.
    /// </summary>
    static void ThrowAll()
    {
        for (int ball = 0; ball < 25; ball++)
        {
            Input.Click(400, 300);
            Engine.Frame();
        }
    }

    static bool Active(string name) => Engine.Find(name).activeSelf;
    static string Text(string name) => Scenes.Get<UnityEngine.UI.Text>(name).text;
    static int Asked(string request) => AdsManager.Instance.asked.Count(r => r == request);
    static _Player Player => Scenes.Get<_Player>("player");

    /// <summary>
    /// Each pair opens a panel, which must hide the hud, then closes it, which must bring the hud
    /// back.
    /// </summary>
    [Fact]
    public void MenuPanelsTakeTheHudsPlaceAndGiveItBack()
    {
        Load("menu");
        menuscript menu = Scenes.Get<menuscript>("menu");
        foreach (var (open, close, panel) in new (Action, Action, string)[]
            { (menu.play, menu.home, "levelspanel"), (menu.help, menu.cross, "helppanel"), (menu.setting, menu.cross1, "settingpanel") })
        {
            open();
            Assert.True(Active(panel) && !Active("hud"));
            close();
            Assert.True(!Active(panel) && Active("hud"));
        }
    }

    /// <summary>
    /// Escape toggles the prompt, no() closes it, and yes() must ask Application.Quit.
    /// </summary>
    [Fact]
    public void EscapeInTheMenuTogglesTheQuitPrompt()
    {
        Load("menu");
        Escape();
        Assert.True(Active("quitpanel"));
        Escape();
        Assert.False(Active("quitpanel"));
        Escape();
        Scenes.Get<menuscript>("menu").no();
        Assert.False(Active("quitpanel"));
        Escape();
        Assert.True(Active("quitpanel"));
        Scenes.Get<menuscript>("menu").yes();
        Assert.True(Application.quitAsked);
    }

    /// <summary>
    /// The panels are opened one after another without closing, and Escape must raise no prompt
    /// over any of them.
    /// </summary>
    [Fact]
    public void EscapeRaisesNoQuitPromptOverASubPanel()
    {
        Load("menu");
        menuscript menu = Scenes.Get<menuscript>("menu");
        foreach (Action open in new Action[] { menu.play, menu.help, menu.setting })
        {
            open();
            Escape();
            Assert.False(Active("quitpanel"));
        }
    }

    /// <summary>
    /// Settings travel through PlayerPrefs, so they must survive LoadLevel; the test expects 2 to
    /// be stored for off. The Frame lets Update apply the stored values to the buttons and sources.
    /// </summary>
    [Fact]
    public void SoundAndMusicSettingsReachTheMenuAndTheLevels()
    {
        Load("menu");
        menuscript menu = Scenes.Get<menuscript>("menu");
        menu.soundoff();
        menu.musicoff();
        Engine.Frame();
        Assert.Equal((2, 2), (PlayerPrefs.GetInt("playsound"), PlayerPrefs.GetInt("playmusic")));
        Assert.True(Active("soundoffbutton") && !Active("soundonbutton") && Active("musicoffbutton") && !Active("musiconbutton"));
        Assert.False(Scenes.Get<AudioSource>("mainaud").enabled);
        Load("level1");
        Assert.False(Scenes.Get<AudioSource>("sound").enabled || Scenes.Get<AudioSource>("music").enabled);

        Load("menu");
        // The earlier menuscript belongs to objects that LoadLevel dropped, so it is fetched
        // again.
        menu = Scenes.Get<menuscript>("menu");
        menu.soundon();
        menu.musicon();
        Engine.Frame();
        Assert.True(Active("soundonbutton") && !Active("soundoffbutton") && Active("musiconbutton") && !Active("musicoffbutton"));
        Assert.True(Scenes.Get<AudioSource>("mainaud").enabled);
        Load("level1");
        Assert.True(Scenes.Get<AudioSource>("sound").enabled && Scenes.Get<AudioSource>("music").enabled);
    }

    [Fact]
    public void OtherStoredSettingsLeaveButtonsAndSourcesAsTheyWere()
    {
        // A stored 1 is not the value 2 that soundoff stores, and the test expects nothing to
        // change for it.
        PlayerPrefs.SetInt("playsound", 1);
        PlayerPrefs.SetInt("playmusic", 1);
        Load("menu");
        Assert.True(Active("soundonbutton") && Active("soundoffbutton") && Active("musiconbutton") && Active("musicoffbutton"));
        Assert.True(Scenes.Get<AudioSource>("mainaud").enabled);
        // LoadLevel without a frame, so the sound source is switched off before its scene's
        // scripts first run.
        Application.LoadLevel("level1");
        Scenes.Get<AudioSource>("sound").enabled = false;
        Engine.Frame();
        Assert.False(Scenes.Get<AudioSource>("sound").enabled);
        Assert.True(Scenes.Get<AudioSource>("music").enabled);
    }

    [Fact]
    public void StoreLinksOpenTheirOwnUrls()
    {
        Load("menu");
        menuscript menu = Scenes.Get<menuscript>("menu");
        // Each link must open a URL of its own: three links, three distinct URLs.
        var urls = new Action[] { menu.more, menu.game1, menu.game2 }.Select(link =>
        {
            link();
            return Application.openedURL;
        }).ToList();
        Assert.Equal(3, urls.Distinct().Count());
        Assert.All(urls, url => Assert.StartsWith("https://play.google.com/store/apps/", url));
    }

    [Fact]
    public void LevelSelectHidesUnlockedLocksAndLoadsTheLevelAfterAnInterstitial()
    {
        // With unlock at 3, locks 2 and 3 must be hidden while 4 to 10 stay shown.
        PlayerPrefs.SetInt("unlock", 3);
        Load("menu");
        Assert.True(!Active("lock2") && !Active("lock3") && Active("lock4") && Active("lock10"));
        Scenes.Get<levelscript>("menu").level10();
        // Index 10 holds level10 because Register puts each levelN at index N.
        Assert.Equal(("level10", 10), (Application.loadedLevelName, Application.loadedLevel));
        Assert.Equal(1, Asked("interstitial shown"));
    }

    [Fact]
    public void AClickSpendsABallAndThrowsANewOneTowardsThePoint()
    {
        Load("level1");
        // The click lands on the active pause button, so IsPointerOverGameObject is true and no
        // ball may be thrown; the count reads 25 although the constructor set 0.
        Input.Click(750, 550, Engine.Find("pausebutton"));
        Engine.Frame();
        Assert.Null(Engine.Find("ball(Clone)"));
        Assert.Equal(25, control1.ballleft);
        // x = 700 is right of the 400-pixel centre, so the point ScreenToWorldPoint gives lies at
        // positive x and the force must point there.
        Input.Click(700, 300);
        Engine.Frame();
        Assert.Equal(24, control1.ballleft);
        GameObject thrown = Engine.Find("ball(Clone)");
        Assert.Equal(Engine.Find("spawnpoint").transform.position, thrown.transform.position);
        Vector3 force = thrown.GetComponent<Rigidbody>().force;
        Assert.True(force.x > 0 && force.z > 0);
        // Clone copies the Rigidbody, and its Vector3 force with it, so adding force to the clone
        // leaves the template at zero.
        Assert.Equal(new Vector3(), Scenes.Get<Rigidbody>("ball").force);
    }

    [Fact]
    public void AThrownBallsHitsScoreAndShowOnTheHud()
    {
        Load("level1");
        Input.Click(400, 300);
        Engine.Frame();
        Hit("ball(Clone)", "redtarget");
        Engine.Frame();
        // Red scores 5; blue then brings it to 15, so blue is worth 10.
        Assert.Equal("5", Text("scorecount"));
        Hit("ball(Clone)", "bluetarget");
        Engine.Frame();
        Assert.Equal("15", Text("scorecount"));
        Assert.Equal("24", Text("ballcount"));
        Hit("ball(Clone)", "greentarget");
        // Green and glass in one frame raise two different flags, so both count.
        Hit("ball(Clone)", "glass");
        Engine.Frame();
        Assert.Equal("27", Text("ballcount"));
        Assert.Equal(new[] { "point", "point", "point", "glass" }, Scenes.Get<AudioSource>("sound").played.Select(c => c.name));
    }

    [Fact]
    public void RunningIntoGlassCostsFiveBallsAndLeavingItPutsItAway()
    {
        Load("level1");
        // Running into unbroken glass takes 5 balls, 25 to 20, and shows the ball panel until it
        // hides within 0.65 seconds.
        Trigger("OnTriggerEnter");
        Assert.Equal(20, control1.ballleft);
        Assert.True(Active("ballpanel"));
        Run(0.65f);
        Assert.False(Active("ballpanel"));
        Trigger("OnTriggerExit");
        Assert.False(Active("glass"));
    }

    [Fact]
    public void GlassThatABallBrokeCostsNothingAndLeavingItClearsTheHit()
    {
        Load("level1");
        // The template ball's hit on glass sets isHit, so the player's passage must cost no balls.
        Hit("ball", "glass");
        Trigger("OnTriggerEnter");
        Assert.Equal(25, control1.ballleft);
        Assert.False(Active("ballpanel"));
        Trigger("OnTriggerExit");
        Assert.False(ThrowPlayerObj.isHit);
    }

    [Fact]
    public void ReachingTheGoalCompletesTheLevelAndNextLoadsTheFollowingOne()
    {
        Load("level1");
        Assert.Equal("60", Text("targetcount"));
        // Six blue hits make 60 points, the level1 target, but the level must complete only after
        // a delay.
        ScoreBlue(6);
        Assert.False(Active("levelcomplete"));
        Run(1.5f);
        Assert.True(Active("levelcomplete") && Active("back") && !Active("hud"));
        // Completion stops scaled time and must raise unlock to 2; the one interstitial then comes
        // without scaled time advancing.
        Assert.Equal((0f, 2), (Time.timeScale, PlayerPrefs.GetInt("unlock")));
        Run(2);
        Assert.Equal(1, Asked("interstitial shown"));
        Player.next1();
        Engine.Frame();
        Assert.Equal(("level2", "90", 1f), (Application.loadedLevelName, Text("targetcount"), Time.timeScale));
    }

    [Fact]
    public void UnlockIsNeverLoweredAndLevel3DoesNotCompleteByScore()
    {
        // An unlock already at 5 must stay 5 after level1 completes.
        PlayerPrefs.SetInt("unlock", 5);
        Load("level1");
        ScoreBlue(6);
        Run(1.5f);
        Assert.True(Active("levelcomplete"));
        Assert.Equal(5, PlayerPrefs.GetInt("unlock"));
        Load("level3");
        // Ten blue hits make 100 points in level3, and it must still not complete.
        ScoreBlue(10);
        Run(2);
        Assert.False(Active("levelcomplete"));
    }

    [Fact]
    public void DoorButtonsOpenTheDoorsAndButton2CompletesLevel3Once()
    {
        Load("level1");
        // In level1 the buttons open their doors, but button2 must neither hide its collider nor
        // complete the level.
        Hit("button", "ball");
        Hit("button2", "ball");
        Assert.All(new[] { "leftdoor", "rightdoor", "leftdoor1", "rightdoor1" }, door => Assert.True(Scenes.Get<Animator>(door).enabled));
        Assert.False(Active("buttoncollider"));
        Assert.True(Active("button2collider") && !Active("levelcomplete"));

        Load("level3");
        // Two hits on button2 in level3 must complete it only once: unlock 4, one interstitial,
        // one admob clone.
        Hit("button2", "ball");
        Hit("button2", "ball");
        Assert.True(Active("levelcomplete") && !Active("button2collider"));
        Assert.Equal((4, 1), (PlayerPrefs.GetInt("unlock"), Asked("interstitial shown")));
        Assert.NotNull(Engine.Find("admob(Clone)"));
        // Only one clone: once it is renamed, none is left under the clone's name.
        Engine.Find("admob(Clone)").name = "first";
        Assert.Null(Engine.Find("admob(Clone)"));
    }

    /// <summary>
    /// The 26th click must leave the count at 0, not -1, and the game over must come once.
    /// </summary>
    [Fact]
    public void NoBallsLeftClampsTheCountAndEndsTheGameOnce()
    {
        Load("level1");
        ThrowAll();
        Input.Click(400, 300);
        Engine.Frame();
        Assert.Equal(0, control1.ballleft);
        Assert.False(Active("gameoverpanel"));
        Run(2);
        Assert.True(Active("gameoverpanel") && !Active("hud"));
        Assert.Equal(0f, Time.timeScale);
        Run(3);
        Assert.Equal(1, Asked("interstitial shown"));
    }

    [Fact]
    public void TouchingTheFinishDoorEndsTheGameHalfASecondLater()
    {
        Load("level1");
        // The game over must wait: no panel after one frame, the panel after 31 more frames, about
        // 0.52 seconds.
        Hit("player", "finishdoor");
        Engine.Frame();
        Assert.False(Active("gameoverpanel"));
        Run(0.5f);
        Assert.True(Active("gameoverpanel") && _Player.nopause);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void EscapePausesAndResumesAndTheButtonsRestartOrLeave()
    {
        // Pausing sets timeScale to 0, disables both scripts on the player and shows one ad; a
        // second Escape undoes all of it.
        Load("level2");
        Escape();
        Assert.True(Active("pausepanel") && !Active("pausebutton"));
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Player.enabled || Scenes.Get<control1>("player").enabled);
        Assert.Equal(1, Asked("unity or admob ad shown"));
        Escape();
        Assert.True(!Active("pausepanel") && Active("pausebutton"));
        Assert.True(Player.enabled && Scenes.Get<control1>("player").enabled);
        Assert.Equal(1f, Time.timeScale);

        ScoreBlue(2);
        // restart must reload level2 with the score back at 0; mainmenu must load index 0 at once,
        // without a frame.
        Scenes.Get<guiscript>("gui").restart();
        Engine.Frame();
        Assert.Equal(("level2", "0"), (Application.loadedLevelName, Text("scorecount")));
        Scenes.Get<guiscript>("gui").mainmenu();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void NoEscapePauseOverAFinishedLevelButTheNextLevelPauses()
    {
        Load("level1");
        // After the finish door, and after a completed level, Escape must not pause; after next1
        // it pauses again.
        Hit("player", "finishdoor");
        Run(0.5f);
        Escape();
        Assert.False(Active("pausepanel"));

        Load("level1");
        ScoreBlue(6);
        Run(1.5f);
        Escape();
        Assert.False(Active("pausepanel"));
        Player.next1();
        Engine.Frame();
        Escape();
        Assert.True(Active("pausepanel"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void TheSceneMovesWhileTimeRuns()
    {
        Load("level6");
        // Over 182 frames the test expects 0.5 z a frame for the player, 6.3 degrees for the
        // spinner, 3 for the tire and 1000.5 force on the camera.
        Run(3);
        Assert.Equal(91, Player.transform.position.z, 1);
        Assert.True(Scenes.Get<Animator>("highglass1").enabled && Scenes.Get<Animator>("smallglass1").enabled);
        Assert.False(Scenes.Get<Animator>("highglass2").enabled);
        Assert.Equal(182 * 6.3f, Engine.Find("spinner").transform.localEulerAngles.z, 0);
        Assert.Equal(182 * 3f, Engine.Find("tire").transform.localEulerAngles.z, 1);
        Assert.Equal(182 * 1000.5f, Scenes.Get<Rigidbody>("Main Camera").force.z, 0);
        Hit("player", "enemy");
        Assert.True(Scenes.Get<Rigidbody>("enemy").useGravity);

        Hit("player", "finishdoor");
        Run(0.5f);
        // Once the finish door has ended the game, the player must not move any further.
        float stopped = Player.transform.position.z;
        Run(1);
        Assert.Equal(stopped, Player.transform.position.z);
        Load("level7");
        Run(3);
        // In level7 the spinner must turn 0.3 degrees a frame instead of 6.3, so its speed depends
        // on the level.
        Assert.Equal(0.3f * 182, Engine.Find("spinner").transform.localEulerAngles.z, 1);
    }

    [Fact]
    public void TheFirstAwakeSetsUpTheAdsAndEveryButtonReachesItsAdsManagerCall()
    {
        Load("menu");
        // The second menu load must not set the ads up again: the log holds only the first Awake's
        // three requests.
        Load("menu");
        Assert.True(AdsManager.BannerAtLeft);
        Assert.Equal(new[] { "banner set up at left", "interstitial set up", "unity ads set up" }, AdsManager.Instance.asked);
        AdsManager.Instance.asked.Clear();
        adInitialize ads = Scenes.Get<adInitialize>("menu");
        // Each button must send exactly one request, and in the order shown, so the log matches
        // the list one to one.
        foreach (Action button in new Action[] { ads.hideInterstitial, ads.requestAdmobRewarded, ads.showAdmobRewarded,
            ads.showSmallNativeAd, ads.showmediumNativeAd, ads.showlargeNativeAd, ads.showAdmobBanner, ads.hideSmallNativeAd,
            ads.hideMediumNativeAd, ads.hideLargeNativeAd, ads.hideAdmobBanner, ads.showAdmobInterstitial, ads.showUnityAD,
            ads.showHeyzap, ads.showTestSuite })
        {
            button();
        }
        Assert.Equal(new[] { "interstitial hidden", "rewarded video requested", "rewarded video shown", "small native ad shown",
            "medium native ad shown", "large native ad shown", "banner shown", "small native ad hidden", "medium native ad hidden",
            "large native ad hidden", "banner hidden", "interstitial shown", "unity ad shown", "heyzap ad shown", "test suite shown" },
            AdsManager.Instance.asked);
    }
}
