// Stand-in for the Mobage SDK's platform, sign-in, people and blacklist calls: only the members
// that the game's scripts call. Answers come through MobageStandIn.Answer.
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class MobagePlatform
{
    internal static int region;
    internal static int serverMode;
    internal static string consumerKey;
    internal static string consumerSecret;
    internal static string appId;

    internal static AddLoginCallBackLib.onLoginComplete loginComplete;
    internal static AddLoginCallBackLib.onLoginRequired loginRequired;
    internal static AddLoginCallBackLib.onCancel loginCancel;
    internal static AddLoginCallBackLib.onError loginError;
    internal static LogoutListener.OnLogoutComplete logoutComplete;
    internal static SwitchAccountProxy.OnSwitchAccount switchAccount;
    internal static AddDashBoardCallBackLib.OnDis dashboardDismiss;
    internal static XPromotionListener.DidShow xPromotionShow;
    internal static XPromotionListener.DidClose xPromotionClose;

    public static void Initialize(int region, int serverMode, string consumerKey, string consumerSecret, string appId)
    {
        MobagePlatform.region = region;
        MobagePlatform.serverMode = serverMode;
        MobagePlatform.consumerKey = consumerKey;
        MobagePlatform.consumerSecret = consumerSecret;
        MobagePlatform.appId = appId;
        MobageStandIn.sessionOpen = true;
        Debug.Log("MobageSDK: Initialize region " + region + ", server mode " + serverMode + ", app " + appId);
    }

    public static void addLoginListener(AddLoginCallBackLib.onLoginComplete onComplete, AddLoginCallBackLib.onLoginRequired onRequired, AddLoginCallBackLib.onCancel onCancel, AddLoginCallBackLib.onError onError)
    {
        loginComplete = onComplete;
        loginRequired = onRequired;
        loginCancel = onCancel;
        loginError = onError;
    }

    public static void addLogoutListenner(LogoutListener.OnLogoutComplete onComplete) => logoutComplete = onComplete;

    public static void addSwitchAccountListenner(SwitchAccountProxy.OnSwitchAccount onSwitch) => switchAccount = onSwitch;

    public static void addDashBoardListener(AddDashBoardCallBackLib.OnDis onDismiss) => dashboardDismiss = onDismiss;

    public static void addXPromotionListenner(XPromotionListener.DidShow onShow, XPromotionListener.DidClose onClose)
    {
        xPromotionShow = onShow;
        xPromotionClose = onClose;
    }

    /// <summary>Closes the SDK session; the program goes on.</summary>
    public static void QuitSDK()
    {
        MobageStandIn.sessionOpen = false;
        Debug.Log("MobageSDK: QuitSDK, the SDK session is closed");
    }

    public static void Logout()
    {
        MobageStandIn.signedIn = null;
        MobageStandIn.Answer(() => logoutComplete?.Invoke());
    }
}

public static class MobageManager
{
    /// <summary>Signs in the user that MobageStandIn.LoginUserId names and tells the login listener.</summary>
    public static void checkLoginStatus()
    {
        MobageStandIn.Account account = MobageStandIn.LoginUserId == null ? MobageStandIn.Accounts[0] : MobageStandIn.Find(MobageStandIn.LoginUserId);
        if (account == null)
        {
            MobageStandIn.Answer(() => MobagePlatform.loginError?.Invoke(MobageStandIn.Error("unknown user " + MobageStandIn.LoginUserId)));
            return;
        }
        MobageStandIn.signedIn = account.user;
        MobageStandIn.Answer(() => MobagePlatform.loginComplete?.Invoke(account.user.id));
    }

    public static void Logout() => MobagePlatform.Logout();
}

public static class MobageCNService
{
    public const string MENUBAR_LEFT_TOP = "left_top";
    public const string MENUBAR_LEFT_BOTTOM = "left_bottom";
    public const string MENUBAR_RIGHT_TOP = "right_top";
    public const string MENUBAR_RIGHT_BOTTOM = "right_bottom";

    public static bool MenubarShown { get; private set; }
    public static string MenubarPosition { get; private set; } = MENUBAR_LEFT_TOP;

    public static bool isProductionMode() => EditorConf.platformEnv == EditorConf.PlatformEnv.PRODUCTION;

    public static void ShowMenubar() => MenubarShown = true;

    public static void ShowMenubar(string position)
    {
        MenubarPosition = position;
        MenubarShown = true;
    }

    public static void HideMenubar() => MenubarShown = false;

    public static void LaunchDashboardWithHomePage() => MobageStandIn.Open("the dashboard's home page");
}

public static class MobageAuth
{
    /// <summary>A verifier made from the token and the signed-in user; an error without either.</summary>
    public static void authorizeToken(string token, AuthCallBackLib.OnSuccess onSuccess, AuthCallBackLib.OnError onError)
    {
        MobageUser user = MobageStandIn.signedIn;
        if (user == null || string.IsNullOrEmpty(token))
        {
            MobageStandIn.Answer(() => onError(MobageStandIn.Error(user == null ? "not logged in" : "empty token")));
            return;
        }
        byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(token + ":" + user.id));
        string verifier = System.Convert.ToHexString(hash, 0, 16).ToLowerInvariant();
        MobageStandIn.Answer(() => onSuccess(verifier));
    }
}

public static class MobagePeople
{
    public static void getCurrentUser(List<string> fields, Proxy.GetCurrentUser.OnSuccessDelegate onSuccess, Proxy.GetCurrentUser.OnErrorDelegate onError)
    {
        MobageUser user = MobageStandIn.signedIn;
        if (user == null) MobageStandIn.Answer(() => onError(MobageStandIn.Error("not logged in")));
        else MobageStandIn.Answer(() => onSuccess(user));
    }

    public static void getUser(string userId, List<string> fields, Proxy.GetCurrentUser.OnSuccessDelegate onSuccess, Proxy.GetCurrentUser.OnErrorDelegate onError)
    {
        MobageStandIn.Account account = MobageStandIn.Find(userId);
        if (account == null) MobageStandIn.Answer(() => onError(MobageStandIn.Error("unknown user " + userId)));
        else MobageStandIn.Answer(() => onSuccess(account.user));
    }

    public static void getUsers(List<string> userIds, List<string> fields, PeopleUsersCallBackLib.OnSuccess onSuccess, PeopleUsersCallBackLib.OnError onError)
    {
        List<MobageUser> users = userIds.Select(MobageStandIn.Find).Where(a => a != null).Select(a => a.user).ToList();
        Answer(users, userIds.Count, onSuccess);
    }

    public static void getFriends(string userId, List<string> fields, MobageOption option, PeopleUsersCallBackLib.OnSuccess onSuccess, PeopleUsersCallBackLib.OnError onError)
    {
        Friends(userId, false, onSuccess, onError);
    }

    public static void getFriendsWithGame(string userId, List<string> fields, MobageOption option, PeopleUsersCallBackLib.OnSuccess onSuccess, PeopleUsersCallBackLib.OnError onError)
    {
        Friends(userId, true, onSuccess, onError);
    }

    static void Friends(string userId, bool withGame, PeopleUsersCallBackLib.OnSuccess onSuccess, PeopleUsersCallBackLib.OnError onError)
    {
        MobageStandIn.Account account = MobageStandIn.Find(userId);
        if (account == null)
        {
            MobageStandIn.Answer(() => onError(MobageStandIn.Error("unknown user " + userId)));
            return;
        }
        List<MobageUser> friends = account.friends.Select(MobageStandIn.Find).Select(a => a.user).Where(u => !withGame || u.hasApp).ToList();
        Answer(friends, friends.Count, onSuccess);
    }

    static void Answer(List<MobageUser> users, int total, PeopleUsersCallBackLib.OnSuccess onSuccess)
    {
        MobageResult result = new MobageResult { count = users.Count, total = total };
        MobageStandIn.Answer(() => onSuccess(users, result));
    }
}

public static class MobageBlacklist
{
    /// <summary>Those of targetId (comma-separated) that stand on userId's blacklist.</summary>
    public static void checkBlacklist(string userId, string targetId, MobageOption option, BlacklistCallBackLib.OnSuccess onSuccess, BlacklistCallBackLib.OnError onError)
    {
        MobageStandIn.Account account = MobageStandIn.Find(userId);
        if (account == null)
        {
            MobageStandIn.Answer(() => onError(MobageStandIn.Error("unknown user " + userId)));
            return;
        }
        List<string> listed = targetId.Split(',').Where(account.blacklist.Contains).ToList();
        MobageStandIn.Answer(() => onSuccess(listed, new MobageResult { count = listed.Count, total = listed.Count }));
    }
}
