// Stand-in for the Mobage SDK's data types and listener delegates: only the members that the
// game's scripts call.
using System.Collections.Generic;

public class MobageError
{
    public string description;

    public MobageError(string description)
    {
        this.description = description;
    }

    public override string ToString() => description;
}

public class MobageResult
{
    public int count;
    public int total;
}

public class MobageUser
{
    public string id;
    public string nickname;
    public string displayName;
    public string thumbnailUrl;
    public int age;
    public bool hasApp;
}

public class MobageOption { }

public struct MobageItemData
{
    public string id;
    public string name;
    public int price;
    public string description;
    public string imageUrl;
}

public struct MobageBillingItem
{
    public int quantity;
    public MobageItemData item;
}

public class MobageTransaction
{
    public string id;
    /// <summary>new, opened, closed or canceled.</summary>
    public string state;
    public List<MobageBillingItem> items;
    public string comment;
}

public class Balance
{
    public string balance;
}

public class MobageRemoteNotificationPayload
{
    public string message;
    public string collapseKey;
    public string style;
    public string iconUrl;
    public Dictionary<string, string> extras;
    public string sound;
}

public class MobageLocalNotification
{
    public int hour;
    public int minute;
    public string title;
    public string text;
}

public static class MobageDialog
{
    /// <summary>True while a platform dialog holds the focus; this stand-in shows none.</summary>
    public static bool FocusDialog;
}

public static class EditorConf
{
    public enum PlatformEnv { SANDBOX, PRODUCTION }

    public static PlatformEnv platformEnv = PlatformEnv.SANDBOX;
}

public static class Proxy
{
    public static class GetCurrentUser
    {
        public delegate void OnSuccessDelegate(MobageUser user);
        public delegate void OnErrorDelegate(MobageError error);
    }
}

public static class LogoutListener
{
    public delegate void OnLogoutComplete();
}

public static class SwitchAccountProxy
{
    public delegate void OnSwitchAccount(bool success);
}

public static class XPromotionListener
{
    public delegate void DidShow();
    public delegate void DidClose();
}
