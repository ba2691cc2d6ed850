using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A new, empty scene for each test, with the game server stand-in on a port of its own.</summary>
public abstract class Scene
{
    static readonly int port = FreePort();
    protected static readonly GameServer Server = new GameServer(port);
    protected static readonly string ClosedPort = "http://127.0.0.1:" + FreePort() + "/";

    protected Scene()
    {
        Engine.Reset();
        MobageStandIn.Reset();
        startMobageCall._IsClone = false;
        BridafenMobageDelete._IsClone = false;
        BridafenMobageDelete.bridafenMobage = null;
        Application.platform = RuntimePlatform.LinuxPlayer;
        Application.persistentDataPath = NewDevice();
        Input.touches = new Touch[0];
        ServerSelector.MobageTokenURL = "http://127.0.0.1:" + port + "/game_center/?";
        ServerSelector.ApiURL = "http://127.0.0.1:" + port + "/";
    }

    protected static string NewDevice() => Directory.CreateTempSubdirectory("device").FullName;

    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int free = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return free;
    }

    /// <summary>Runs frames until the condition holds; false after the timeout.</summary>
    protected static bool RunUntil(Func<bool> condition, double seconds = 10)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < seconds)
        {
            Engine.Frame();
            if (condition()) return true;
            Thread.Sleep(5);
        }
        return false;
    }

    protected static void RunFor(double seconds) => RunUntil(() => false, seconds);

    protected static bool Shows(string control) => Engine.LastFrame.Contains(control);

    /// <summary>Presses the button, as the host does, and waits for the screen to show what is expected.</summary>
    protected static void Press(string label, string expected)
    {
        Engine.Press(label);
        Assert.True(RunUntil(() => !Engine.PressPending, 3), "no button " + label);
        Assert.True(RunUntil(() => Engine.LastFrame.Any(c => c.Contains(expected)), 5), "after " + label + ": " + string.Join(" | ", Engine.LastFrame));
    }

    /// <summary>How many requests the server has taken for this path or game_center action.</summary>
    protected static int Requests(string part)
    {
        lock (Server.Requests) return Server.Requests.Count(r => r.EndsWith(part) || r.Contains(part + "?"));
    }
}
