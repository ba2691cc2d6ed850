/*
 * Checks that startMobageCall creates a single MobageCallback object carrying a BridafenMobage. It
 * also checks that the static BridafenMobageDelete front passes login state, logo, forum, login,
 * logout, quit and token calls on to that bridge. Each test starts from the scene the Scene
 * constructor resets, which clears the clone flags and bridafenMobage.
 */
using UnityEngine;
using Xunit;

public class BridafenMobageDeleteTests : Scene
{
    [Fact]
    public void StartMobageCallMakesTheCallbackObjectOnce()
    {
        new GameObject("first").AddComponent<startMobageCall>();
        new GameObject("second").AddComponent<startMobageCall>();
        Engine.Frame();
        GameObject made = GameObject.Find("MobageCallback");
        Assert.NotNull(made.GetComponent<BridafenMobage>());
        // Two starters added before one frame must still leave one callback object: once the found
        // one is renamed, no other object answers to the name.
        made.name = "seen";
        Assert.Null(GameObject.Find("MobageCallback"));
    }

    [Fact]
    public void TheStaticFrontHandsOnToTheBridge()
    {
        Assert.False(BridafenMobageDelete.isLoginFinish());
        Assert.True(BridafenMobageDelete.isFirstLogin());
        // checkAndinit gives true only on its first call in a scene; once the bridge is set up, a
        // second call gives false.
        Assert.True(BridafenMobageDelete.checkAndinit());
        Assert.False(BridafenMobageDelete.checkAndinit());
        Engine.Frame();
        Assert.Same(BridafenMobageDelete.bridafenMobage, BridafenMobageDelete.getMobage());

        GameObject logo = new GameObject("gumilogo");
        logo.AddComponent<UITexture>();
        BridafenMobageDelete.ShowGalnovoLogo();
        Assert.False(BridafenMobageDelete.canHideLogo());
        BridafenMobageDelete.HideGalnovoLogo();
        Assert.False(logo.activeSelf);

        BridafenMobageDelete.ShowForum();
        Assert.Contains("MobageSDK: opens the forum", Engine.Log);

        BridafenMobageDelete.startLogin();
        Assert.True(RunUntil(() => BridafenMobageDelete.bridafenMobage.mUserName == "Tester"));
        BridafenMobageDelete.logout(false);
        Assert.True(RunUntil(() => Engine.Log.Contains("MobageSDK: QuitSDK, the SDK session is closed")));
        // The three calls below together must add exactly three QuitSDK lines to the log, counted
        // against this snapshot.
        int quits = Engine.Log.FindAll(l => l.Contains("QuitSDK")).Count;
        BridafenMobageDelete.logout(true);
        BridafenMobageDelete.QuitGame();
        BridafenMobageDelete.testSwitch();
        Assert.Equal(quits + 3, Engine.Log.FindAll(l => l.Contains("QuitSDK")).Count);

        // Requests counts server hits whose path ends with, or carries before a '?', the given
        // action, so the fetch shows as a rise over this count.
        int fetches = Requests("a=fetchToken");
        BridafenMobageDelete.testSDKComplele();
        Assert.True(RunUntil(() => Requests("a=fetchToken") > fetches));
    }
}
