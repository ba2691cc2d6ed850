/*
 * Runs the HelloMobage sample scene end to end through its on-screen buttons, read back from
 * Engine.LastFrame. It covers login from the region screen, then the People, Blacklist and Service
 * screens and logout. It also covers an Android start that skips the region choice and quits the
 * SDK on the back key, and the inertia of a scroll fling. Press waits for the button to be taken
 * and then for the expected text, so each step checks the screen the previous one led to.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class HelloMobageTests : Scene
{
    static void StartSample()
    {
        GameObject scene = new GameObject("HelloMobage");
        scene.AddComponent<startMobageCall>();
        scene.AddComponent<HelloMobage>();
    }

    [Fact]
    public void LoginReachesTheScreensAndLogoutReturnsToStart()
    {
        StartSample();
        int logins = Requests("a=checkLogin");
        // Choosing CN starts the login; the rise in checkLogin hits shows the scene's bridge
        // reached the game server.
        Press("CN", "UserName:Tester");
        Assert.True(RunUntil(() => Requests("a=checkLogin") > logins), "the scene's BridafenMobage logs in to the game server");
        Assert.Contains("label: UserID:500000030\t\t Region:MBG_REGION_CN\nUserName:Tester", Engine.LastFrame);
        Press("Start", "button: People");
        Press("People", "button: getUser");
        Press("getUser", "box: mobage_tester");
        Press("getUsers", "box: Nickname::{sakura,xiaolong}");
        Press("About", "box: People\n");
        Press("Back", "button: getUsers");
        Press("Back", "button: Blacklist");
        Press("Blacklist", "button: checkBlacklist");
        Press("checkBlacklist", "box: {1006}");
        Press("Back", "button: Service");
        Press("Service", "button: Logout");
        Press("Logout", "button: Start");
        Assert.DoesNotContain("window: Service", Engine.LastFrame);
    }

    [Fact]
    public void AndroidSkipsTheRegionScreenAndTheBackKeyQuitsTheSdk()
    {
        // The platform is set before the scene is built so its first frame already sees Android;
        // the Scene constructor puts LinuxPlayer back for the next test.
        Application.platform = RuntimePlatform.Android;
        StartSample();
        Assert.True(RunUntil(() => Shows("button: Start")));
        Assert.DoesNotContain("button: CN", Engine.LastFrame);
        // Escape is the key Unity reports for the Android back button.
        Input.keysUp.Add(KeyCode.Escape);
        Engine.Frame();
        Assert.Contains(Engine.Log, l => l.Contains("QuitSDK"));
    }

    [Fact]
    public void AFlingGoesOnForTheWholeInertiaDuration()
    {
        StartSample();
        Press("CN", "button: Start");
        Press("Start", "scroll:");
        // A 40-unit drag followed by an Ended touch with a 0.02 s deltaTime starts the fling;
        // clearing touches afterwards leaves only inertia moving the view.
        Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(0, 40) } };
        Engine.Frame();
        Input.touches = new[] { new Touch { phase = TouchPhase.Ended, deltaTime = 0.02f } };
        Engine.Frame();
        Input.touches = new Touch[0];
        RunFor(0.3);
        // The frames run on wall-clock time, so the offset must still grow by more than 1 between
        // about 0.3 s and 0.45 s. By 0.65 s it must have stopped, holding still over the next 0.1
        // s.
        float early = ScrollY();
        RunFor(0.15);
        Assert.True(ScrollY() > early + 1, "still moving after 0.45 s");
        RunFor(0.2);
        float stopped = ScrollY();
        RunFor(0.1);
        Assert.Equal(stopped, ScrollY());
    }

    static float ScrollY()
    {
        // Reads the number after ", " just before the closing parenthesis: an entry ending "(0,
        // -12.5)" gives -12.5, parsed with the invariant culture so the decimal point is read the
        // same under any locale.
        string scroll = Engine.LastFrame.First(c => c.StartsWith("scroll:"));
        return float.Parse(Regex.Match(scroll, @", (-?[\d.]+)\)").Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
    }
}
