/*
 * Wraps the queued authentication web calls for passcode issue, device migration and device info
 * so that callers get a readable message instead of a raw error. Each call has a plain Action
 * overload that adapts into a Func overload returning an IEnumerator, and the Func overload hands
 * the request to WebQueue with an error handler. For 400 responses, that handler looks up the
 * response's reason text in static dictionaries and falls back to errorUnknown when no entry
 * matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cute;

///
/// 全ての Web API のメソッドやコールバックを型チェック付きで呼びやすいようにしたラッパークラス
///
public static partial class WebAPI
{
    private static readonly string errorUnknown = "原因不明的错误";
    
    private static readonly Dictionary<string, string> commonErrorDict = new Dictionary<string, string>()
    {
        {"VLD000", "有无意图的参数"},
        
        {"VLD011", "secret_key 不存在 "},
        {"VLD012", "secret_key 无法变更到文字列"},
        {"VLD013", "secret_key 是空文字列"},
        {"VLD014", "secret_key 为 65 文字以上"},
        
        {"VLD031", "device_id 不存在"},
        {"VLD032", "device_id 无法变更到文字列"},
        {"VLD033", "device_id 是空文字列 "},
        {"VLD034", "device_id 为 35 文字以下"},
        {"VLD035", "device_id 为 37 文字以上"},
    };
        
    /// <summary>
    /// This is the same dictionary instance as commonErrorDict, not a copy, so passcode failures
    /// only recognise the common validation codes.
    /// </summary>
    private static readonly Dictionary<string, string>
        passcodeErrorDict = commonErrorDict;
        
    /// <summary>
    /// The merge runs once at type initialisation; ToDictionary throws on a repeated key, so adding
    /// a key here that already exists in commonErrorDict would make the whole class fail to
    /// initialise.
    /// </summary>
    private static readonly Dictionary<string, string> migrateErrorDict = new []
    {
        commonErrorDict,
        new Dictionary<string, string>()
        {
            {"Locked PASSCODE", "输入错误次数超过3次"},
            {"Missing PASSCODE", "密码错误"},
            {"Missing DEVICE_ID", "原终端与移动后的是同一终端"},
        },
    }.SelectMany(x => x).ToDictionary(x => x.Key, x => x.Value);
        
    //
    // web
    //
    
    public static void AuthPasscode(Action<string, int> successCallback, Action<string> failCallback)
    {
        AuthPasscode(
            successCallback, 
            message => {
                // The message is delivered synchronously, then an enumerator with nothing to yield
                // is returned to satisfy the Func overload.
                failCallback(message);
                return
                    new object[0]
                    .GetEnumerator();
            }
        );
    }

    public static void AuthPasscode(Action<string, int> successCallback, Func<string, IEnumerator> failCallback)
    {
        WebQueue.EnqueueAuthPasscode(
            successCallback,
            error =>
            {
                if (error.Status == 400)
                {
                    // The candidate paths are listed from the most specific field down to the
                    // plain reason; whatever string comes back is used as the lookup key.
                    var reason = error.Response.getJsonStringOrNull(new []
                    {
                        "reason.secret_key",
                        "reason.device_id",
                        "reason.passcode",
                        "reason",
                    });
                
                    string message;
                    // A null reason or an unlisted code both fall through to the generic message
                    // below, as do all non-400 statuses.
                    if (reason != null && passcodeErrorDict.TryGetValue(reason, out message))
                    {
                        return failCallback(message);
                    }
                }
                
                return failCallback(errorUnknown);
            }
        );
    }
    
    public static void AuthMigrate(string passcode, Action successCallback, Action<string, int> failCallback)
    {
        AuthMigrate(
            passcode,
            successCallback,
            (message, seconds) => {
                failCallback(message, seconds);
                return
                    new object[0]
                    .GetEnumerator();
            }
        );
    }

    public static void AuthMigrate(string passcode, Action successCallback, Func<string, int, IEnumerator> failCallback)
    {
        WebQueue.EnqueueAuthMigrate(
            passcode, 
            successCallback,
            error =>
            {
                if (error.Status == 400)
                {
                    var reason = error.Response.getJsonStringOrNull(new []
                    {
                        "reason.secret_key",
                        "reason.device_id",
                        "reason.passcode",
                        "reason",
                    });
                
                    string message;
                    if (reason != null && migrateErrorDict.TryGetValue(reason, out message))
                    {
                        if (reason == "Locked PASSCODE") {
                            // Missing fields count as 0, e.g. trial_counter 3 and expires_in 1800
                            // append "3" and "30分".
                            message += string.Format("\n{0}次输入未正确接受{1}间无法输入转移码。", error.Response.getJsonIntOrNull("trial_counter") ?? 0, secondsToTime(error.Response.getJsonIntOrNull("expires_in") ?? 0));
                        }
                        
                        // The lock duration goes to the callback as raw seconds; for reasons whose
                        // response has no expires_in field, it is 0.
                        return failCallback(message, error.Response.getJsonIntOrNull("expires_in") ?? 0);
                    }
                }
                
                return failCallback(errorUnknown, 0);
            }
        );
    }
    
    public static void AuthDeviceInfo(Action authCallback)
    {
        AuthDeviceInfo(
            authCallback,
            () => {
                authCallback();
                return new object[0].GetEnumerator();
            }
        );
    }
    
    public static void AuthDeviceInfo(Action successCallback, Func<IEnumerator> failCallback)
    {
        WebQueue.EnqueueAuthDeviceInfo(
            successCallback,
            error => {
                // A client error with a response cancels the rest retries and goes to
                // failCallback. With no response, a stored auth record makes the failure be
                // ignored. Every other case, including server errors, goes to the queue's default
                // handling.
                if (error.HasResponse())
                {
                    if (error.IsClientError())
                    {
                        error.Request.RestRetryCount = 0; // 認証エラーは待ち受けを無効
                        return failCallback();
                    }
                }
                else
                {
                    if (Persist.auth.Exists)
                    {
                        return new object[0].GetEnumerator();
                    }
                }
                
                return WebQueue.FailCallback(error);
            }
        );
    }
    
    /// <summary>
    /// Integer division truncates into one unit, e.g. 3599 gives "59分", 7200 gives "2时" and 90000
    /// gives "1天"; negative input stays in seconds.
    /// </summary>
    private static string secondsToTime(int n) {
        if (n < 60) {
            return n + "秒";
        } else if (n < 3600) {
            return (n/60) + "分";
        } else if (n < 86400) {
            return (n/3600) + "时";
        } else {
            return (n/86400) + "天";
        }
    }

    private static readonly string[] SENTRY_MESSAGE_DELIMITERS = {" ::: "};
    
    public static Action<WebAPI.Response.UserError> DefaultUserErrorCallback = new Action<WebAPI.Response.UserError>(defaultUserErrorCallback);
}
