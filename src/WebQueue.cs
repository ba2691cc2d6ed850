/*
 * Callers put requests in a static queue through Enqueue or its auth helpers. A worker coroutine
 * takes them one by one and sends each through Send, which builds the HTTP call with Build, adding
 * the saved device_id and secret_key. A 2xx answer runs onSuccess. A missing answer or a 5xx is
 * sent again, up to RetryCount more times, before onFail's enumerator is yielded, and the worker
 * takes nothing new until that finishes. The worker field is a generation number: reLogin makes
 * the running worker stop, but the queue keeps its requests for the next worker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Cute;
using UnityEngine;

/// <summary>
/// An answer of the web API: its status and body.
/// </summary>
public class WebResponse
{
    public WebResponse(int status, string text)
    {
        this.Status = status;
        this.Text = text;
    }

    public int Status { get; private set; }

    public string Text { get; private set; }
}

/// <summary>
/// A request waiting in WebQueue, with the sends it has left after a failure with no answer or a 5xx.
/// </summary>
public class WebRequest
{
    /// <summary>
    /// Counts resends, not sends: with 3, a request that never gets an answer goes out 4 times
    /// before onFail runs.
    /// </summary>
    public const int RetryCount = 3;

    /// <summary>
    /// Send lowers this on each retry, and FailCallback sets it back to RetryCount before sending
    /// again.
    /// </summary>
    public int RestRetryCount = RetryCount;

    internal string method;

    internal string path;

    internal Dictionary<string, string> args;

    internal Action<WebResponse> onSuccess;

    internal Func<WebError, IEnumerator> onFail;
}

/// <summary>
/// A failed request: its status (0 where no answer came) and its answer (null where none came).
/// </summary>
public class WebError
{
    public WebError(WebRequest request, WebResponse response)
    {
        this.Request = request;
        this.Response = response;
    }

    public WebRequest Request { get; private set; }

    public WebResponse Response { get; private set; }

    public int Status
    {
        // Where no answer came, 0 falls outside every range tested here, so IsClientError is
        // false.
        get { return this.Response == null ? 0 : this.Response.Status; }
    }

    public bool HasResponse()
    {
        return this.Response != null;
    }

    public bool IsClientError()
    {
        // For example, 404 gives true, while 500 and the no-answer 0 give false.
        return this.Status >= 400 && this.Status < 500;
    }
}

/// <summary>
/// The web API's requests wait here and are sent one at a time, in order, by the worker coroutine,
/// with the device's saved credentials.
/// </summary>
public static class WebQueue
{
    private const float RetryWait = 0.5f;

    private static readonly Queue<WebRequest> queue = new Queue<WebRequest>();

    /// <summary>
    /// Each worker copies this number when it starts and runs only while it is unchanged.
    /// </summary>
    private static int worker;

    public static IEnumerator RunWorkerMobage()
    {
        int mine = worker;
        // The number is checked only at the top of the loop, so after reLogin a worker still
        // finishes the Send it is in before it stops.
        while (mine == worker)
        {
            if (queue.Count == 0)
            {
                // With an empty queue the worker waits one frame and looks again, so it never ends
                // by itself.
                yield return null;
                continue;
            }
            // The request leaves the queue before it is sent; retries and FailCallback's resend
            // reuse the object and never enqueue it again.
            yield return Send(queue.Dequeue());
        }
    }

    /// <summary>
    /// After an account switch: the running worker stops, and the requests wait for the next one.
    /// </summary>
    public static void reLogin()
    {
        worker++;
    }

    public static void Enqueue(string method, string path, Dictionary<string, string> args, Action<WebResponse> onSuccess, Func<WebError, IEnumerator> onFail)
    {
        WebRequest request = new WebRequest();
        request.method = method;
        request.path = path;
        // A null args becomes an empty dictionary, because Build copies it.
        request.args = args ?? new Dictionary<string, string>();
        request.onSuccess = onSuccess;
        request.onFail = onFail;
        queue.Enqueue(request);
    }

    public static void EnqueueAuthDeviceInfo(Action success, Func<WebError, IEnumerator> fail)
    {
        Enqueue("POST", "auth/device_info", null, response =>
            {
                // The credentials are written to disk only here, after the server has accepted
                // them; before that, each Load in a new data folder makes fresh ones.
                Persist.auth.Save();
                success();
            }, fail);
    }

    public static void EnqueueAuthPasscode(Action<string, int> success, Func<WebError, IEnumerator> fail)
    {
        // A missing or non-string passcode reaches success as null, and a missing or non-int
        // expires_in as 0. For example, {"passcode":"ab12","expires_in":86400} gives
        // success("ab12", 86400).
        Enqueue("POST", "auth/passcode", null, response => success(response.getJsonStringOrNull(new[] { "passcode" }), response.getJsonIntOrNull("expires_in") ?? 0), fail);
    }

    public static void EnqueueAuthMigrate(string passcode, Action success, Func<WebError, IEnumerator> fail)
    {
        Dictionary<string, string> args = new Dictionary<string, string>();
        args.Add("passcode", passcode);
        Enqueue("POST", "auth/migrate", args, response => success(), fail);
    }

    public static void testtest2(Dictionary<string, string> args, Action<WebResponse> onSuccess, Action onTimeout)
    {
        Enqueue("GET", "test/test2", args, onSuccess, error =>
            {
                // A missing answer arrives here only after all retries are used. onTimeout then
                // replaces the dialog, and the empty enumerator lets the worker go on at once.
                if (!error.HasResponse() && onTimeout != null)
                {
                    onTimeout();
                    return new object[0].GetEnumerator();
                }
                return FailCallback(error);
            });
    }

    /// <summary>
    /// The default failure handling: a ModalWindow that names the failure; its OK sends the request again.
    /// </summary>
    public static IEnumerator FailCallback(WebError error)
    {
        bool retry = false;
        // The dialog names the HTTP status where an answer came, or says that none came.
        string failure = error.HasResponse() ? "HTTP " + error.Status : "无应答";
        ModalWindow.Show("请重试", "通信错误: " + failure, delegate
            {
                retry = true;
            });
        // The worker yields this enumerator, so every later request in the queue waits until OK is
        // pressed.
        while (!retry)
        {
            yield return null;
        }
        error.Request.RestRetryCount = WebRequest.RetryCount;
        // The resend can fail again, which calls onFail and shows the dialog once more for each
        // round.
        yield return Send(error.Request);
    }

    private static IEnumerator Send(WebRequest request)
    {
        while (true)
        {
            HTTP.Request http = Build(request);
            yield return http.Send();
            // A missing http.response becomes a null WebResponse, which is treated as no answer.
            WebResponse response = http.response == null ? null : new WebResponse(http.response.status, http.response.Text);
            if (response != null && response.Status >= 200 && response.Status < 300)
            {
                request.onSuccess(response);
                yield break;
            }
            // 4xx and other non-2xx answers below 500 skip the retries. For example, a 503 with
            // RestRetryCount at 1 lowers it to 0, waits RetryWait, and sends again.
            if ((response == null || response.Status >= 500) && request.RestRetryCount > 0)
            {
                request.RestRetryCount--;
                yield return new WaitForSeconds(RetryWait);
                continue;
            }
            yield return request.onFail(new WebError(request, response));
            yield break;
        }
    }

    private static HTTP.Request Build(WebRequest request)
    {
        // The copy keeps the credentials out of the caller's own args dictionary.
        Dictionary<string, string> fields = new Dictionary<string, string>(request.args);
        // The credentials overwrite any caller field with the same name. Reading them loads or
        // makes them through Persist.auth.
        fields["device_id"] = Persist.auth.device_id;
        fields["secret_key"] = Persist.auth.secret_key;
        string url = ServerSelector.ApiURL + request.path;
        if (request.method == "GET")
        {
            List<string> query = new List<string>();
            foreach (KeyValuePair<string, string> field in fields)
            {
                // Keys and values are escaped, so a passcode "a b" becomes "passcode=a%20b".
                query.Add(Uri.EscapeDataString(field.Key) + "=" + Uri.EscapeDataString(field.Value));
            }
            return new HTTP.Request("GET", url + "?" + string.Join("&", query.ToArray()));
        }
        // Any method other than "GET" is sent as a form body. The method string itself is not
        // passed on.
        WWWForm form = new WWWForm();
        foreach (KeyValuePair<string, string> field in fields)
        {
            form.AddField(field.Key, field.Value);
        }
        return new HTTP.Request(url, form);
    }
}
