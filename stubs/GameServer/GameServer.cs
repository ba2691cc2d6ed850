// Stand-in for the game's own server: game_center (Mobage token, login check, pay) and the web API
// (auth, agreement, test), on 127.0.0.1 only. Its answers come from what it was sent.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

public sealed class GameServer : IDisposable
{
    public const int DefaultPort = 8005;
    const int PasscodeSeconds = 86400;
    const int LockSeconds = 3600;
    const int MaxTrials = 3;

    class Device
    {
        public string secret;
        public int account;
        public int trials;
        public DateTime lockedUntil;
    }

    class Passcode
    {
        public int account;
        public DateTime expires;
    }

    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, int[]> tokens = new Dictionary<string, int[]>();
    readonly Dictionary<string, NameValueCollection> orders = new Dictionary<string, NameValueCollection>();
    readonly Dictionary<string, Device> devices = new Dictionary<string, Device>();
    readonly Dictionary<string, Passcode> passcodes = new Dictionary<string, Passcode>();
    int lastAccount;

    /// <summary>Every request taken: "METHOD /path?query".</summary>
    public readonly List<string> Requests = new List<string>();

    public GameServer(int port)
    {
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Task.Run(Serve);
    }

    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
        using (new GameServer(port))
        {
            Console.WriteLine("game server stand-in on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    public void Dispose() => listener.Close();

    async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
            {
                return;
            }
            NameValueCollection fields = HttpUtility.ParseQueryString(context.Request.Url.Query);
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
                fields.Add(HttpUtility.ParseQueryString(reader.ReadToEnd()));
            int status;
            object body;
            lock (Requests)
            {
                Requests.Add(context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery);
                status = Answer(context.Request.Url.AbsolutePath, fields, out body);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(body));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    int Answer(string path, NameValueCollection f, out object body)
    {
        switch (path)
        {
            case "/game_center/":
                return GameCenter(f, out body);
            case "/auth/device_info":
            case "/auth/passcode":
            case "/auth/migrate":
                return Auth(path, f, out body);
            case "/agreement":
                body = new { agreement = "accepted", device_id = f["device_id"] };
                return 200;
            case "/test/test2":
                Dictionary<string, string> echo = new Dictionary<string, string>();
                foreach (string key in f.AllKeys) echo[key] = f[key];
                body = new { args = echo };
                return 200;
        }
        body = new { reason = "Not Found" };
        return 404;
    }

    int GameCenter(NameValueCollection f, out object body)
    {
        string token = f["token"] ?? string.Empty;
        string transaction = f["transactionid"] ?? string.Empty;
        switch (f["a"])
        {
            case "fetchToken":
                token = NewCode(16);
                tokens[token] = null;
                body = new { data = new { oauth_token = token } };
                return 200;
            case "checkLogin":
                if (!tokens.ContainsKey(token) || string.IsNullOrEmpty(f["verifier"]))
                {
                    body = new { error = "invalid token or verifier" };
                    return 200;
                }
                int[] ids = tokens[token] ?? (tokens[token] = new[] { ++lastAccount, lastAccount + 100000 });
                body = new { data = new { account_id = ids[0], player_id = ids[1], device_type = f["device_type"] } };
                return 200;
            case "pay":
                if (transaction.Length > 0) orders[transaction] = f;
                body = new { success = transaction.Length > 0, transactionid = transaction };
                return 200;
            case "payEnd":
                body = new { success = orders.ContainsKey(transaction) };
                return 200;
        }
        body = new { error = "unknown action " + f["a"] };
        return 200;
    }

    int Auth(string path, NameValueCollection f, out object body)
    {
        string secret = f["secret_key"], deviceId = f["device_id"];
        string field = "secret_key";
        string invalid = Invalid(secret, 1, 64, "VLD011", "VLD013", null, "VLD014");
        if (invalid == null)
        {
            field = "device_id";
            invalid = Invalid(deviceId, 36, 36, "VLD031", "VLD033", "VLD034", "VLD035");
        }
        if (invalid != null)
        {
            body = new { reason = new Dictionary<string, string> { { field, invalid } } };
            return 400;
        }
        devices.TryGetValue(deviceId, out Device device);
        if (device == null && path == "/auth/device_info")
        {
            device = devices[deviceId] = new Device { secret = secret, account = ++lastAccount };
        }
        if (device == null || device.secret != secret)
        {
            body = new { reason = "Invalid SECRET_KEY" };
            return 401;
        }
        if (path == "/auth/device_info")
        {
            body = new { account_id = device.account };
            return 200;
        }
        if (path == "/auth/passcode")
        {
            string code = NewCode(5);
            passcodes[code] = new Passcode { account = device.account, expires = DateTime.UtcNow.AddSeconds(PasscodeSeconds) };
            body = new { passcode = code, expires_in = PasscodeSeconds };
            return 200;
        }
        return Migrate(device, f["passcode"] ?? string.Empty, out body);
    }

    int Migrate(Device device, string code, out object body)
    {
        DateTime now = DateTime.UtcNow;
        if (device.trials >= MaxTrials && now < device.lockedUntil)
        {
            body = new { reason = "Locked PASSCODE", trial_counter = device.trials, expires_in = (int)Math.Ceiling((device.lockedUntil - now).TotalSeconds) };
            return 400;
        }
        if (device.trials >= MaxTrials) device.trials = 0;
        if (!passcodes.TryGetValue(code, out Passcode passcode) || now >= passcode.expires)
        {
            if (++device.trials >= MaxTrials) device.lockedUntil = now.AddSeconds(LockSeconds);
            body = new { reason = "Missing PASSCODE" };
            return 400;
        }
        if (passcode.account == device.account)
        {
            body = new { reason = "Missing DEVICE_ID" };
            return 400;
        }
        device.account = passcode.account;
        device.trials = 0;
        passcodes.Remove(code);
        body = new { account_id = device.account };
        return 200;
    }

    /// <summary>The VLD code for a value that is missing, empty, too short or too long; else null.</summary>
    static string Invalid(string value, int min, int max, string missing, string empty, string tooShort, string tooLong)
    {
        if (value == null) return missing;
        if (value.Length == 0) return empty;
        if (value.Length < min) return tooShort;
        if (value.Length > max) return tooLong;
        return null;
    }

    static string NewCode(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();
}
