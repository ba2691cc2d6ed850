// Stand-in for the Mobage platform's side: its users, its settings, and the answers that reach
// the game through the GameObject named "MobageCallback", as the real SDK's do.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class MobageStandIn
{
    public class Account
    {
        public MobageUser user;
        public List<string> friends = new List<string>();
        public List<string> blacklist = new List<string>();
    }

    public static readonly List<Account> Accounts = new List<Account>
    {
        new Account
        {
            user = new MobageUser { id = "500000030", nickname = "mobage_tester", displayName = "Tester", age = 25, hasApp = true },
            friends = { "500000034", "500000037" },
            blacklist = { "1006" },
        },
        new Account { user = new MobageUser { id = "500000034", nickname = "sakura", displayName = "Sakura", age = 22, hasApp = true } },
        new Account { user = new MobageUser { id = "500000037", nickname = "xiaolong", displayName = "Xiaolong", age = 30 } },
        new Account { user = new MobageUser { id = "1006", nickname = "spammer", displayName = "Spammer", age = 40 } },
    };

    /// <summary>The user that checkLoginStatus signs in; null for the first.</summary>
    public static string LoginUserId;

    /// <summary>Billing answers unpaid unless a test's own call sets this.</summary>
    public static bool PayPurchases;

    public static string Affcode = "standin-affcode";
    public static bool HasCustomerService = true;
    public static bool HasForum = true;

    internal static MobageUser signedIn;
    internal static bool sessionOpen;

    static readonly Queue<Action> answers = new Queue<Action>();

    /// <summary>A new platform session with no answer pending, for a test of its own.</summary>
    public static void Reset()
    {
        answers.Clear();
        signedIn = null;
        LoginUserId = null;
        PayPurchases = false;
    }

    /// <summary>Queues an answer for the next update of the MobageCallback component.</summary>
    internal static void Answer(Action answer) => answers.Enqueue(answer);

    internal static void Deliver()
    {
        for (int n = answers.Count; n > 0; n--)
            answers.Dequeue()();
    }

    internal static Account Find(string userId) => Accounts.Find(a => a.user.id == userId);

    internal static MobageError Error(string description) => new MobageError(description);

    /// <summary>What a device would open, logged.</summary>
    internal static void Open(string page) => Debug.Log("MobageSDK: opens " + page);
}

/// <summary>The component through which the SDK's answers reach their callbacks.</summary>
public class MobageCallback : MonoBehaviour
{
    void Update()
    {
        MobageStandIn.Deliver();
    }
}
