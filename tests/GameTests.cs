using UnityEngine;
using Xunit;

// The statics of the game and of the engine's stand-in live across tests, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        control1.ballleft = 0;
        _Player.nopause = false;
        adInitialize.initializeOnce = true;
        ThrowPlayerObj.scoreredd = ThrowPlayerObj.scorebluee = ThrowPlayerObj.scoregreen = false;
        ThrowPlayerObj.glasssound = ThrowPlayerObj.isHit = false;
        AdsManager.Instance.asked.Clear();
        Scenes.Register();
    }

    static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Engine.Frame();
    }

    static void Hit(string ball, string target) =>
        Engine.Find(ball).SendMessage("OnCollisionEnter", new Collision(Engine.Find(target)));

    static string Text(string name) => Scenes.Get<UnityEngine.UI.Text>(name).text;

    [Fact]
    public void AClickThrowsABallWhoseHitsScore()
    {
        Load("level1");
        Input.Click(400, 300);
        Engine.Frame();
        Assert.Equal(24, control1.ballleft);
        Hit("ball(Clone)", "redtarget");
        Engine.Frame();
        Assert.Equal("5", Text("scorecount"));
        Hit("ball(Clone)", "bluetarget");
        Engine.Frame();
        Assert.Equal("15", Text("scorecount"));
        Assert.Equal("24", Text("ballcount"));
    }
}
