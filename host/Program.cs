// The short example that does the host's part, as Unity's player would: it builds a scene, runs
// its frames, and presses the button whose label is typed on standard input, then prints the
// screen. End of input ends it. Scenes: sample (default), the Mobage SDK sample; game, the game's
// own Mobage login and web API calls.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "game")
        {
            new GameObject("gumilogo").AddComponent<UITexture>();
            new GameObject("Game").AddComponent<GameScene>();
        }
        else
        {
            GameObject scene = new GameObject("HelloMobage");
            scene.AddComponent<startMobageCall>();
            scene.AddComponent<HelloMobage>();
        }
        BlockingCollection<string> lines = new BlockingCollection<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null) lines.Add(line.TrimEnd('\r'));
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();
        RunFrames(0.3);
        PrintScreen();
        while (!lines.IsCompleted)
        {
            if (lines.TryTake(out string label, 16)) Press(label);
            else Engine.Frame();
        }
    }

    static void Press(string label)
    {
        Engine.Press(label);
        Stopwatch wait = Stopwatch.StartNew();
        while (Engine.PressPending && wait.Elapsed.TotalSeconds < 3) RunFrames(0);
        if (Engine.PressPending)
        {
            Engine.CancelPress();
            Console.WriteLine("(no button \"" + label + "\" on the screen)");
            return;
        }
        RunFrames(0.5);
        PrintScreen();
    }

    static void RunFrames(double seconds)
    {
        Stopwatch clock = Stopwatch.StartNew();
        do
        {
            Engine.Frame();
            Thread.Sleep(16);
        } while (clock.Elapsed.TotalSeconds < seconds);
    }

    static void PrintScreen()
    {
        Console.WriteLine("---- screen ----");
        foreach (string control in Engine.LastFrame) Console.WriteLine("  " + control);
        Console.WriteLine("----------------");
    }
}

/// <summary>The game scene's script: the Mobage login, then the web API's device info and passcode.</summary>
public class GameScene : MonoBehaviour
{
    bool loggedIn;

    void Start()
    {
        BridafenMobageDelete.checkAndinit();
        BridafenMobageDelete.startLogin();
    }

    void Update()
    {
        if (loggedIn || !BridafenMobageDelete.isLoginFinish()) return;
        loggedIn = true;
        print("login finished, player id " + BridafenMobageDelete.bridafenMobage.play_id);
        WebAPI.AuthDeviceInfo(() => WebAPI.AuthPasscode(
            (passcode, expiresIn) => print("passcode " + passcode + ", expires in " + expiresIn + " s"),
            message => print("passcode failed: " + message)));
    }
}
