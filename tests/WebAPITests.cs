/*
 * Exercises WebAPI's device authentication against the local GameServer: registering a device and
 * saving its credentials, a refused key, no answer, passcodes and account migration, the migrate
 * lock and the passcode failure table. Most tests start the worker by adding a BridafenMobage
 * marked login-finished and running one frame. Callbacks set local values, and RunUntil pumps
 * frames until they are set. SaveCredentials fakes a device by writing auth.txt, the device id on
 * its first line and the key on its second, into a fresh persistent data folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class WebAPITests : Scene
{
    /// <summary>The worker starts as the game starts it, once the Mobage login has ended.</summary>
    static void StartWorker()
    {
        new GameObject("MobageCallback").AddComponent<BridafenMobage>().isLoginFinish = true;
        Engine.Frame();
    }

    static void Register()
    {
        bool done = false;
        WebAPI.AuthDeviceInfo(() => done = true);
        Assert.True(RunUntil(() => done));
    }

    static string Passcode()
    {
        string passcode = null;
        // Success joins the code and its expiry in seconds with a space, which the tests split on;
        // failure gives only the message.
        WebAPI.AuthPasscode((code, expiresIn) => passcode = code + " " + expiresIn, message => passcode = message);
        Assert.True(RunUntil(() => passcode != null));
        return passcode;
    }

    static string Migrate(string passcode)
    {
        string result = null;
        // The fail callback also gets a number of seconds, which is dropped here; only the message
        // is compared.
        WebAPI.AuthMigrate(passcode, () => result = "migrated", (message, seconds) => result = message);
        Assert.True(RunUntil(() => result != null));
        return result;
    }

    static void SaveCredentials(string deviceId, string secretKey)
    {
        Application.persistentDataPath = NewDevice();
        File.WriteAllLines(Path.Combine(Application.persistentDataPath, "auth.txt"), new[] { deviceId, secretKey });
    }

    [Fact]
    public void AFirstStartRegistersAndSavesTheCredentials()
    {
        StartWorker();
        Assert.False(Persist.auth.Exists);
        Register();
        Assert.True(Persist.auth.Exists);
        // The length matters: the reason-table test below shows a 35-character device id being
        // refused.
        Assert.Equal(36, Persist.auth.device_id.Length);
    }

    [Fact]
    public void ARefusedKeyCallsTheFailCallbackAndIsNotSentAgain()
    {
        StartWorker();
        Register();
        // Keeping the registered device id but swapping in a different 64-character key makes the
        // server refuse the request.
        SaveCredentials(Persist.auth.device_id, new string('0', 64));
        int sent = Requests("auth/device_info");
        bool failed = false;
        // This fail callback must return an IEnumerator; an empty one is enough.
        WebAPI.AuthDeviceInfo(() => Assert.Fail("taken"), () => { failed = true; return new object[0].GetEnumerator(); });
        Assert.True(RunUntil(() => failed));
        // After 0.7 s more, exactly one more device_info hit shows that the refused request was
        // not sent again.
        RunFor(0.7);
        Assert.Equal(sent + 1, Requests("auth/device_info"));
    }

    [Fact]
    public void NoAnswerGoesOnWithSavedCredentialsAndShowsTheFailureOnAFirstStart()
    {
        StartWorker();
        Register();
        // With credentials already saved, no answer means the success callback is not called. The
        // next passcode request fails with the generic reason, and no retry window appears.
        ServerSelector.ApiURL = ClosedPort;
        WebAPI.AuthDeviceInfo(() => Assert.Fail("taken"));
        Assert.Equal("原因不明的错误", Passcode());
        Assert.DoesNotContain("window: 请重试", Engine.LastFrame);

        // A fresh data folder has no saved credentials, so the same failure now shows the
        // no-answer error window and nothing gets saved.
        Engine.Reset();
        StartWorker();
        Application.persistentDataPath = NewDevice();
        WebAPI.AuthDeviceInfo(() => Assert.Fail("taken"));
        Assert.True(RunUntil(() => Shows("label: 通信错误: 无应答")));
        Assert.False(Persist.auth.Exists);
    }

    [Fact]
    public void APasscodeMovesTheAccountToASecondDeviceButNotToItsOwn()
    {
        StartWorker();
        Register();
        string[] own = Passcode().Split(' ');
        // A passcode is issued with an expiry of 86400 seconds, which is one day.
        Assert.Equal("86400", own[1]);
        // Using a passcode on the device that issued it is refused with a message of its own.
        Assert.Equal("原终端与移动后的是同一终端", Migrate(own[0]));

        // A second passcode moves the account once to a newly registered device; using it again is
        // answered as a wrong passcode.
        string passcode = Passcode().Split(' ')[0];
        Application.persistentDataPath = NewDevice();
        Register();
        Assert.Equal("migrated", Migrate(passcode));
        Assert.Equal("密码错误", Migrate(passcode));
    }

    [Fact]
    public void ThreeWrongPasscodesLockTheMigrate()
    {
        StartWorker();
        Register();
        // The first three wrong passcodes each give the wrong-passcode message; the fourth try
        // gets the lock message instead.
        for (int i = 0; i < 3; i++) Assert.Equal("密码错误", Migrate("wrong"));
        Assert.Equal("输入错误次数超过3次\n3次输入未正确接受1时间无法输入转移码。", Migrate("wrong"));
    }

    [Fact]
    public void PasscodeFailuresAreShownFromTheReasonTable()
    {
        StartWorker();
        SaveCredentials(new string('d', 35), "key");
        // 35 characters is caught by the reason table; 36 passes that check and falls through to
        // the generic reason.
        Assert.Equal("device_id 为 35 文字以下", Passcode());
        SaveCredentials(new string('d', 36), "key");
        Assert.Equal("原因不明的错误", Passcode());
    }

    [Fact]
    public void DefaultUserErrorCallbackShowsTheError()
    {
        // No worker is started here: one frame is enough for the error window to show the title
        // and message.
        WebAPI.DefaultUserErrorCallback(new WebAPI.Response.UserError { title = "维护中", message = "请稍后再试" });
        Engine.Frame();
        Assert.Contains("window: 维护中", Engine.LastFrame);
        Assert.Contains("label: 请稍后再试", Engine.LastFrame);
    }

    [Fact]
    public void TestNetSendsTestTest2()
    {
        // The worker starts through BridafenMobageDelete here: checkAndinit, then isLoginFinish
        // set on its bridge before the frame.
        BridafenMobageDelete.checkAndinit();
        BridafenMobageDelete.bridafenMobage.isLoginFinish = true;
        Engine.Frame();
        int sent = Requests("test/test2");
        BridafenMobageDelete.testNet();
        Assert.True(RunUntil(() => Requests("test/test2") > sent));
    }
}
