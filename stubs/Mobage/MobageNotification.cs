// Stand-in for the Mobage SDK's notification and vendor-id calls: only the members that the
// game's scripts call.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class MobageLocalNotificationManager
{
    /// <summary>One schedule a tag: when it fires, and the notification.</summary>
    public static readonly Dictionary<int, KeyValuePair<string, MobageLocalNotification>> Schedules = new Dictionary<int, KeyValuePair<string, MobageLocalNotification>>();

    public static void setOnce(int tag, MobageLocalNotification notification) => Set(tag, "once", notification);

    public static void setRepeatingEveryDay(int tag, MobageLocalNotification notification) => Set(tag, "every day", notification);

    public static void setRepeatingDayOfWeek(int tag, int day, MobageLocalNotification notification) => Set(tag, "every week on day " + day, notification);

    public static void removeLocalNotification(int tag) => Schedules.Remove(tag);

    public static void removeAllNotification() => Schedules.Clear();

    static void Set(int tag, string when, MobageLocalNotification notification)
    {
        Schedules[tag] = new KeyValuePair<string, MobageLocalNotification>(when, notification);
        Debug.Log(string.Format("MobageSDK: notification {0} at {1:D2}:{2:D2} {3}: {4}", tag, notification.hour, notification.minute, when, notification.title));
    }
}

public static class MobageSocialRemoteNotification
{
    static bool enabled = true;

    public static void getRemoteNotificationsEnabled(RemoteNotificationGetEnableCallBackLib.OnSuccess onSuccess, RemoteNotificationGetEnableCallBackLib.OnError onError)
    {
        bool value = enabled;
        MobageStandIn.Answer(() => onSuccess(value));
    }

    public static void setRemoteNotificationsEnabled(bool value, RemoteNotificationSetEnableCallBackLib.OnSuccess onSuccess, RemoteNotificationSetEnableCallBackLib.OnError onError)
    {
        enabled = value;
        MobageStandIn.Answer(() => onSuccess());
    }

    public static void send(string userId, MobageRemoteNotificationPayload payload, RemoteNotificationSendCallBackLib.OnSuccess onSuccess, RemoteNotificationSendCallBackLib.OnError onError)
    {
        MobageStandIn.Account account = MobageStandIn.Find(userId);
        if (account == null || !enabled)
        {
            MobageStandIn.Answer(() => onError(MobageStandIn.Error(account == null ? "unknown user " + userId : "remote notifications are disabled")));
            return;
        }
        string response = "sent to " + account.user.nickname + ": " + payload.message;
        MobageStandIn.Answer(() => onSuccess(response));
    }
}

public static class MobageCNVendorId
{
    /// <summary>An id made from the machine's name, so it stays the same for the device.</summary>
    public static void getMobageVendorId(OnGetMobageVendorIdokCallBackLib.OnSuccess onSuccess, OnGetMobageVendorIdokCallBackLib.OnError onError)
    {
        string id = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToString();
        MobageStandIn.Answer(() => onSuccess(id));
    }
}
