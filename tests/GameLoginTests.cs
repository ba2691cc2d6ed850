/*
 * Drives the Mobage login against the local GameServer in three cases. A normal login hides the
 * gumilogo logo, sets play_id, shows the menubar and lets WebAPI calls through. A forged token
 * brings up an error window whose OK queues the check again. A closed port brings up a window that
 * holds the login until OK.
 */
using UnityEngine;
using Xunit;

public class GameLoginTests : Scene
{
    [Fact]
    public void LoginRunsToIsLoginFinishAndStartsTheWebQueueWorker()
    {
        new GameObject("gumilogo").AddComponent<UITexture>();
        Assert.True(BridafenMobageDelete.checkAndinit());
        BridafenMobageDelete.startLogin();
        // The logo must still be there while needShowLogo is 2 and the login is not yet finished;
        // only after the finish is the logo gone.
        Assert.True(RunUntil(() => GameObject.Find("gumilogo") != null && BridafenMobageDelete.bridafenMobage.needShowLogo == 2));
        Assert.False(BridafenMobageDelete.isLoginFinish());
        Assert.True(RunUntil(BridafenMobageDelete.isLoginFinish));
        Assert.Null(GameObject.Find("gumilogo"));
        Assert.NotEqual(string.Empty, BridafenMobageDelete.bridafenMobage.play_id);
        Assert.True(MobageCNService.MenubarShown);
        bool agreed = false;
        WebAPI.Agreement(() => agreed = true);
        Assert.True(RunUntil(() => agreed));

        int agreements = Requests("/agreement");
        // Setting inStartSceneSwitch and clearing isLoginGameServer makes the bridge send the
        // agreement again, seen as a rise in /agreement hits.
        BridafenMobageDelete.bridafenMobage.inStartSceneSwitch = true;
        BridafenMobageDelete.bridafenMobage.isLoginGameServer = false;
        Assert.True(RunUntil(() => Requests("/agreement") > agreements));
    }

    [Fact]
    public void ATokenThatTheServerDidNotIssueShowsAModalWindowWhoseOkRetries()
    {
        BridafenMobageDelete.checkAndinit();
        Engine.Frame();
        BridafenMobage mobage = BridafenMobageDelete.bridafenMobage;
        mobage.tempToken = "forged";
        mobage.checkLogin();
        Assert.True(RunUntil(() => Shows("label: 获得帐号信息错误")));
        // needCheckLogin stays 0 while the window is up and turns 1 only after OK is pressed and a
        // frame runs.
        Assert.Equal(0, mobage.needCheckLogin);
        Engine.Press("OK");
        Engine.Frame();
        Assert.Equal(1, mobage.needCheckLogin);
    }

    [Fact]
    public void WithTheServerDownTheLoginWaitsForOkAndThenGoesOn()
    {
        string server = ServerSelector.MobageTokenURL;
        // ClosedPort names a port that was free when the tests started, so the token request gets
        // no answer. The real URL is put back before OK, so the retried login reaches the server
        // and play_id gets set.
        ServerSelector.MobageTokenURL = ClosedPort + "game_center/?";
        new GameObject("gumilogo").AddComponent<UITexture>();
        BridafenMobageDelete.checkAndinit();
        BridafenMobageDelete.startLogin();
        Assert.True(RunUntil(() => Shows("label: 登录通信错误")));
        ServerSelector.MobageTokenURL = server;
        Engine.Press("OK");
        Assert.True(RunUntil(() => BridafenMobageDelete.bridafenMobage.play_id != string.Empty));
    }
}
