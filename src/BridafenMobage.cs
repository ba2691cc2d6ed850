/*
 * Runs the game's platform login and purchase flows as a per-frame state machine. Each step (token
 * fetch, login check, pay post, open and close transaction) has an int flag that moves from
 * csMsgInit to csNeedsend, csNeedwait and csMsgfinish. Update polls these flags and starts the
 * matching coroutine or SDK call once by switching the flag to csNeedwait. Callbacks then set it
 * to csMsgfinish and arm the next step. Login runs fetchToken, then checkLogin, then a
 * three-second logo before isLoginFinish lets Update start the game server worker. Payment runs
 * createTransaction, PostPay, openTransaction and closeTransaction in that order, then fires
 * payfinishEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lives on the MobageCallback object built by BridafenMobageDelete.checkAndinit, which also calls
/// InitMobageSDK on it; Update drives everything else from the flags below.
/// </summary>
public class BridafenMobage : MonoBehaviour
{
    public delegate void bridafenUserID(string msg);

    public delegate void callSuccessMsg(bool isSuccess);

    public delegate void bridafenUsername(string msg);

    public delegate void calLoinComplete(string userID);

    public delegate void calLoginRequired();

    public delegate void calLoginCancel();

    public delegate void calLoginError();

    public delegate void calonPlatformSwitchAchAccount(bool success);

    public delegate void calonPlatformLogoutComplete();

    public delegate void calPayfinish();

    public delegate void calBankDbtOnSuccess();

    public delegate void calBankDbtOnError();

    public delegate void calCloseTransactOnSuccess();

    public delegate void calCloseTransactOnError();

    public delegate void denamobagelog(string msg);

    private const string serverURL = "http://203.0.113.10/game_center/?";

    public string mUserID = string.Empty;

    /// <summary>
    /// Holds the most recent status or error text written by the SDK callbacks, and is what several
    /// of them log.
    /// </summary>
    private string announceString;

    public string mUserName = string.Empty;

    private MBG_REGION region;

    private int serverMode;

    private string productionConsumerKey;

    private string productionConsumerSecret;

    private string sandboxConsumerKey;

    private string sandboxConsumerSecret;

    private string serverConsumerKey;

    private string serverConusmerSecret;

    private string appId;

    /// <summary>
    /// Set in InitMobageSDK to either the sandbox or the production pair, and passed to
    /// MobagePlatform.Initialize.
    /// </summary>
    private string currentConsumerKey;

    private string currentConsumerSecret;

    /// <summary>
    /// Replaced with the SDK transaction id in BankDbtCreateOnSuccess; PostPay, openTransaction and
    /// closeTransaction all send whatever value it holds at that moment.
    /// </summary>
    private string mTransactionId = "dummy_id";

    /// <summary>
    /// Step states shared by the five need* flags: Init is idle, Needsend means the next Update
    /// should start the request, Needwait means a request is in flight, and Msgfinish means it
    /// succeeded and the following step may start.
    /// </summary>
    private const int csMsgInit = 0;

    private const int csNeedsend = 1;

    private const int csNeedwait = 2;

    private const int csMsgfinish = 3;

    /// <summary>
    /// needfetch and needCheckLogin are advanced by doLogin, and the last three by checkDoPay; they
    /// are public, so other code can also set them.
    /// </summary>
    public int needfetch;

    public int needCheckLogin;

    public int needPostPay;

    public int needOpenTran;

    public int needCloseTran;

    /// <summary>
    /// Invoked by checkDoPay once the close step succeeds and cleared right after, so a handler
    /// runs at most once; initMsgParam also clears it.
    /// </summary>
    public BridafenMobage.calPayfinish payfinishEvent;

    private string sessionID = string.Empty;

    /// <summary>
    /// Set true only by showLogo after the logo delay; until then Update keeps calling doLogin, and
    /// isCanStart reports this value.
    /// </summary>
    public bool isLoginFinish;

    /// <summary>
    /// Request token from fetchToken; after authorizeToken succeeds, checkLogin sends it together
    /// with tokenVerifier.
    /// </summary>
    public string tempToken = string.Empty;

    private string tokenVerifier = string.Empty;

    public bool isNeedSwitchAccount;

    /// <summary>
    /// Guards Update so the game server worker coroutine is started only once after login finishes.
    /// </summary>
    public bool isLoginGameServer;

    public bool cannotLoadLevel;

    /// <summary>
    /// Emptied at the start of every checkLogin and then filled from the server reply; PostPay
    /// sends whatever is here.
    /// </summary>
    public string account_id = "3";

    public string play_id = string.Empty;

    /// <summary>
    /// Logo states for needShowLogo: checkLogin success sets NeedShowLogo, doLogin moves it to
    /// LogoWait and shows the logo, and showLogo sets HideLogo after the delay.
    /// </summary>
    private const int csLogoInit = 0;

    private const int csNeedShowLogo = 1;

    private const int csLogoWait = 2;

    private const int csHideLogo = 3;

    private int window_id = -1;

    /// <summary>
    /// Reused across purchases; PostPay fills its id and time fields, and finishPay reads
    /// transactionid from it.
    /// </summary>
    private payData nowPayData = new payData();

    public string macAdress = string.Empty;

    private int account_lst = 1;

    /// <summary>
    /// Stays true until the first logo cycle ends; it selects the Update branch that starts the
    /// worker and whether checkLogin shows the menu bar.
    /// </summary>
    public bool isfirstLogin = true;

    /// <summary>
    /// Read only in Update; when it is true on a later login, Update calls Agreement and reLogin
    /// before restarting the worker.
    /// </summary>
    public bool inStartSceneSwitch;

    public int isTestMsg;

    /// <summary>
    /// Reset to false by ShowGalnovoLogo; showLogo finishes login only if this is still false when
    /// the delay ends, so setting it true beforehand skips that step.
    /// </summary>
    public bool canHideLogo;

    public int needShowLogo;

    public static int testConnect = 0;

    /// <summary>
    /// Optional listeners assigned by the caller; each is checked for null before the matching SDK
    /// callback invokes it.
    /// </summary>
    public BridafenMobage.calLoinComplete eventLoginComplete;

    public BridafenMobage.calonPlatformSwitchAchAccount eventonPlatformSwitchAccount;

    public BridafenMobage.calonPlatformLogoutComplete eventPlatformLogoutComplete;

    public BridafenMobage.bridafenUsername eventUserName;

    /// <summary>
    /// Puts every step flag back to idle and drops any pending pay-finish handler, so a
    /// half-finished login or payment chain does not resume.
    /// </summary>
    public void initMsgParam()
    {
        this.needfetch = BridafenMobage.csMsgInit;
        this.needCheckLogin = BridafenMobage.csMsgInit;
        this.needPostPay = BridafenMobage.csMsgInit;
        this.needOpenTran = BridafenMobage.csMsgInit;
        this.needCloseTran = BridafenMobage.csMsgInit;
        this.payfinishEvent = null;
    }

    /// <summary>
    /// Looks up the logo object by name. If it is not in the scene, nothing happens: showLogo never
    /// runs and isLoginFinish stays false.
    /// </summary>
    public void ShowGalnovoLogo()
    {
        GameObject gameObject = GameObject.Find("gumilogo");
        if (gameObject != null)
        {
            gameObject.SetActive(true);
            this.canHideLogo = false;
            base.StartCoroutine(this.showLogo());
        }
    }

    /// <summary>
    /// Waits three seconds of scaled time. Unless canHideLogo was set in the meantime, it then
    /// hides the logo and marks login finished, so Update moves on to the game server.
    /// </summary>
    private IEnumerator showLogo()
    {
        yield return new WaitForSeconds(3f);
        if (!this.canHideLogo)
        {
            this.HideGalnovoLogo();
            this.needShowLogo = BridafenMobage.csHideLogo;
            this.canHideLogo = true;
            this.isLoginFinish = true;
            // Clearing isfirstLogin here makes later logins skip the first-login branch in Update
            // and the menu bar in checkLogin.
            this.isfirstLogin = false;
        }
        yield break;
    }

    public void HideGalnovoLogo()
    {
        GameObject gameObject = GameObject.Find("gumilogo");
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }
    }

    public void ShowForum()
    {
        MobageService.ShowForum();
    }

    /// <summary>
    /// Runs before the first Update, after InitMobageSDK when the component is created through
    /// checkAndinit, and resets the same flags again; isLoginFinish is not touched here.
    /// </summary>
    private void Start()
    {
        this.isNeedSwitchAccount = false;
        this.isLoginGameServer = false;
        this.cannotLoadLevel = false;
        this.isfirstLogin = true;
        this.inStartSceneSwitch = false;
        this.isTestMsg = 0;
        this.initMsgParam();
        this.canHideLogo = false;
        this.needShowLogo = BridafenMobage.csLogoInit;
    }

    /// <summary>
    /// Advances the payment chain. A later step starts only when its flag is Needsend and the
    /// previous step is finished, and switching to Needwait first stops the next frame from
    /// starting it again. Example: BankDbtCreateOnSuccess sets needPostPay to 1, the next frame
    /// moves it to 2 and posts, success sets it to 3 and needOpenTran to 1, and the frame after
    /// that opens the transaction.
    /// </summary>
    private void checkDoPay()
    {
        if (this.needPostPay == BridafenMobage.csNeedsend)
        {
            this.needPostPay = BridafenMobage.csNeedwait;
            this.PostPay();
        }
        if (this.needPostPay == BridafenMobage.csMsgfinish && this.needOpenTran == BridafenMobage.csNeedsend)
        {
            this.needOpenTran = BridafenMobage.csNeedwait;
            this.openTransaction();
        }
        if (this.needOpenTran == BridafenMobage.csMsgfinish && this.needCloseTran == BridafenMobage.csNeedsend)
        {
            this.needCloseTran = BridafenMobage.csNeedwait;
            this.closeTransaction();
        }
        // When the close step finishes, needCloseTran returns to idle; needPostPay and
        // needOpenTran stay finished until a new create sets needPostPay again or initMsgParam
        // resets them.
        if (this.needCloseTran == BridafenMobage.csMsgfinish)
        {
            this.needCloseTran = BridafenMobage.csMsgInit;
            if (this.payfinishEvent != null)
            {
                this.payfinishEvent();
                this.payfinishEvent = null;
            }
        }
    }

    /// <summary>
    /// Runs the login steps until isLoginFinish is true, then starts the game server worker once;
    /// every frame it also advances any payment chain.
    /// </summary>
    private void Update()
    {
        if (!this.isLoginFinish)
        {
            this.doLogin();
        }
        else if (!this.isLoginGameServer)
        {
            this.isLoginGameServer = true;
            BridafenMobageDelete.mobageLog("will RunWorkerMobage");
            // The first login just starts the worker. A later login from the start scene first
            // calls Agreement and reLogin, and any other later login only restarts the worker.
            if (this.isfirstLogin)
            {
                base.StartCoroutine(WebQueue.RunWorkerMobage());
            }
            else if (this.inStartSceneSwitch)
            {
                WebAPI.Agreement(null);
                WebQueue.reLogin();
                base.StartCoroutine(WebQueue.RunWorkerMobage());
            }
            else
            {
                base.StartCoroutine(WebQueue.RunWorkerMobage());
            }
        }
        this.checkDoPay();
    }

    /// <summary>
    /// The CN branch supplies the app id and both key pairs; isProductionMode then decides which
    /// pair and server mode are passed to Initialize.
    /// </summary>
    public void InitMobageSDK(MBG_REGION region)
    {
        if (region == MBG_REGION.MBG_REGION_CN)
        {
            this.appId = "YOUR_APP_ID";
            this.sandboxConsumerKey = "sdk_app_id:YOUR_APP_ID";
            this.sandboxConsumerSecret = "YOUR_SANDBOX_CONSUMER_SECRET";
            this.productionConsumerKey = "sdk_app_id:YOUR_APP_ID";
            this.productionConsumerSecret = "YOUR_PRODUCTION_CONSUMER_SECRET";
            this.serverConsumerKey = "YOUR_SERVER_CONSUMER_KEY";
            this.serverConusmerSecret = "YOUR_SERVER_CONSUMER_SECRET";
            this.region = MBG_REGION.MBG_REGION_CN;
        }
        else if (region == MBG_REGION.MBG_REGION_TW)
        {
        }
        if (MobageCNService.isProductionMode())
        {
            this.serverMode = (int)MBG_SERVER_TYPE.MBG_PRODUCTION;
            this.currentConsumerKey = this.productionConsumerKey;
            this.currentConsumerSecret = this.productionConsumerSecret;
        }
        else
        {
            this.serverMode = (int)MBG_SERVER_TYPE.MBG_SANDBOX;
            this.currentConsumerKey = this.sandboxConsumerKey;
            this.currentConsumerSecret = this.sandboxConsumerSecret;
        }
        // Resets every flag before Initialize, so a second call starts login from scratch;
        // needfetch stays idle until LoginComplete arms it.
        this.initMsgParam();
        this.isLoginFinish = false;
        this.isNeedSwitchAccount = false;
        this.isLoginGameServer = false;
        this.cannotLoadLevel = false;
        this.isfirstLogin = true;
        this.inStartSceneSwitch = false;
        this.canHideLogo = false;
        this.needShowLogo = BridafenMobage.csLogoInit;
        MobagePlatform.Initialize((int)region, this.serverMode, this.currentConsumerKey, this.currentConsumerSecret, this.appId);
    }

    /// <summary>
    /// Checks login status with the SDK, then registers this component's handlers; the login chain
    /// continues only when the SDK calls LoginComplete.
    /// </summary>
    public void mobageLogin()
    {
        MobageManager.checkLoginStatus();
        MobagePlatform.addLoginListener(new AddLoginCallBackLib.onLoginComplete(this.LoginComplete), new AddLoginCallBackLib.onLoginRequired(this.LoginRequired), new AddLoginCallBackLib.onCancel(this.LoginCancel), new AddLoginCallBackLib.onError(this.LoginError));
        MobagePlatform.addLogoutListenner(new LogoutListener.OnLogoutComplete(this.onPlatformLogoutComplete));
        MobagePlatform.addSwitchAccountListenner(new SwitchAccountProxy.OnSwitchAccount(this.onPlatformSwitchAccount));
        MobagePlatform.addDashBoardListener(new AddDashBoardCallBackLib.OnDis(this.DashBoardCompOnDismiss));
        MobagePlatform.addXPromotionListenner(new XPromotionListener.DidShow(this.XPromotionDidShow), new XPromotionListener.DidClose(this.XPromotionDidClose));
    }

    public void DashBoardCompOnDismiss()
    {
        MonoBehaviour.print("SampleApp; at C# DashBoardCompOnDismiss :: ");
        this.announceString = "DashBoardCompOnDismiss";
        Debug.Log("SampleApp:" + this.announceString);
    }

    public void XPromotionDidShow()
    {
        MonoBehaviour.print("SampleApp; at C# xPromotionDidShow");
    }

    public void XPromotionDidClose()
    {
        MonoBehaviour.print("SampleApp; at C# xPromotionDidClose");
    }

    /// <summary>
    /// Starting point of the game-side login: it requests the current user's profile and arms
    /// needfetch, so the next Update starts fetchToken.
    /// </summary>
    public void LoginComplete(string userID)
    {
        BridafenMobageDelete.mobageLog("LoginComplete");
        this.getCurrentUser();
        this.needfetch = BridafenMobage.csNeedsend;
        if (this.eventLoginComplete != null)
        {
            this.eventLoginComplete(userID);
        }
    }

    /// <summary>
    /// Login required, cancel and error only record text and arm no flag, so login waits until
    /// LoginComplete arrives.
    /// </summary>
    public void LoginRequired()
    {
        this.announceString = "LoginRequired";
    }

    public void LoginCancel()
    {
        this.announceString = "LoginCancel";
    }

    public void LoginError(MobageError error)
    {
        this.announceString = error.description;
    }

    public void onPlatformSwitchAccount(bool success)
    {
        BridafenMobageDelete.mobageLog("SwitchAccount");
        if (this.eventonPlatformSwitchAccount != null)
        {
            this.eventonPlatformSwitchAccount(success);
        }
    }

    /// <summary>
    /// Shuts the SDK down before notifying the listener.
    /// </summary>
    public void onPlatformLogoutComplete()
    {
        this.mobageQuit();
        if (this.eventPlatformLogoutComplete != null)
        {
            this.eventPlatformLogoutComplete();
        }
    }

    public void mobageQuit()
    {
        MobagePlatform.QuitSDK();
    }

    /// <summary>
    /// Makes the same QuitSDK call as mobageQuit.
    /// </summary>
    public void mobageQuickLogout()
    {
        MobagePlatform.QuitSDK();
    }

    public void mobageLoginOut()
    {
        MobageManager.Logout();
    }

    /// <summary>
    /// Requests only the listed fields; the reply arrives in getCurrentUserOnSuccess, which stores
    /// displayName in mUserName and passes it to eventUserName.
    /// </summary>
    public void getCurrentUser()
    {
        System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
        list.Add("id");
        list.Add("age");
        list.Add("displayName");
        list.Add("thumbnailUrl");
        list.Add("hasApp");
        MobagePeople.getCurrentUser(list, new Proxy.GetCurrentUser.OnSuccessDelegate(this.getCurrentUserOnSuccess), new Proxy.GetCurrentUser.OnErrorDelegate(this.getCurrentUserOnError));
    }

    public void getCurrentUserOnSuccess(MobageUser user)
    {
        // announceString takes the nickname, while mUserName takes displayName.
        this.announceString = user.nickname;
        this.mUserName = user.displayName;
        if (this.eventUserName != null)
        {
            this.eventUserName(this.mUserName);
        }
    }

    public void getCurrentUserOnError(MobageError error)
    {
        this.announceString = error.description;
    }

    public void fetchToken()
    {
        base.StartCoroutine(this.IEnfetchToken());
    }

    /// <summary>
    /// Sends a test GET and logs the body. On failure it shows a retry dialog that sets needfetch,
    /// which restarts token fetching rather than this test.
    /// </summary>
    private IEnumerator ITest()
    {
        string url = "http://203.0.113.20:8005/test/test2";
        Uri uri = new Uri(url);
        HTTP.Request textReq = new HTTP.Request("GET", uri.ToString());
        yield return textReq.Send();
        if (textReq.exception != null)
        {
            Debug.LogError("91BridafenMobage fetchToken error" + textReq.exception);
            ModalWindow.Show("请重试", "登录通信错误", delegate
                {
                    this.needfetch = BridafenMobage.csNeedsend;
                });
        }
        else
        {
            HTTP.Response res = textReq.response;
            BridafenMobageDelete.mobageLog("91BridafenMobage: ITest data:" + res.Text);
        }
        yield break;
    }

    /// <summary>
    /// Queues a test request with no parameters and ignores the response.
    /// </summary>
    public void Test()
    {
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        WebQueue.testtest2(dictionary, delegate(WebResponse r1)
            {
            }, null);
    }

    /// <summary>
    /// Gets a request token from the game server, then asks the SDK to authorize it. Network, parse
    /// and empty-token failures each show a retry dialog whose button sets needfetch back to
    /// Needsend so doLogin fetches again; until the button is pressed, needfetch stays at Needwait.
    /// </summary>
    private IEnumerator IEnfetchToken()
    {
        string url = ServerSelector.MobageTokenURL + "m=home&c=index&a=fetchToken";
        // Clearing both first means a failed fetch never leaves an old token for checkLogin.
        this.tokenVerifier = string.Empty;
        this.tempToken = string.Empty;
        BridafenMobageDelete.mobageLog("91BridafenMobage will fetchToken");
        Uri uri = new Uri(url);
        HTTP.Request textReq = new HTTP.Request("GET", uri.ToString());
        yield return textReq.Send();
        if (textReq.exception != null)
        {
            Debug.LogError("91BridafenMobage fetchToken error" + textReq.exception);
            ModalWindow.Show("请重试", "登录通信错误", delegate
                {
                    this.needfetch = BridafenMobage.csNeedsend;
                });
        }
        else
        {
            bool flag = true;
            HTTP.Response res = textReq.response;
            try
            {
                MobageLitJson.JsonReader jr = new MobageLitJson.JsonReader(res.Text);
                BridafenMobageDelete.mobageLog("91BridafenMobage: fetchToken data received");
                MobageLitJson.JsonData jd = MobageLitJson.JsonMapper.ToObject(jr);
                // Expects the token at data.oauth_token; any failure while reading these keys goes
                // to the catch.
                this.tempToken = jd["data"]["oauth_token"].ToString();
            }
            catch
            {
                flag = false;
                ModalWindow.Show("请重试", "登录验证解析错误", delegate
                    {
                        this.needfetch = BridafenMobage.csNeedsend;
                    });
            }
            // The flag keeps a parse failure from showing a second dialog here.
            if (flag && this.tempToken != string.Empty)
            {
                // When authorization succeeds, needfetch is finished and needCheckLogin is armed,
                // so doLogin calls checkLogin on a later frame. An authorization error re-arms
                // needfetch at once without a dialog, so fetching retries on the next frame.
                MobageAuth.authorizeToken(this.tempToken, delegate(string verifier)
                    {
                        this.announceString = "OnSuccess:" + verifier;
                        this.tokenVerifier = verifier;
                        BridafenMobageDelete.mobageLog("tempToken: authorized");
                        this.needfetch = BridafenMobage.csMsgfinish;
                        this.needCheckLogin = BridafenMobage.csNeedsend;
                    }, delegate(MobageError error)
                    {
                        this.announceString = "Onerror:" + error.description;
                        Debug.LogError("91BridafenMobage: authorizeToken:" + this.announceString);
                        this.needfetch = BridafenMobage.csNeedsend;
                    });
            }
            else if (flag)
            {
                ModalWindow.Show("请重试", "登录验证解析错误", delegate
                    {
                        this.needfetch = BridafenMobage.csNeedsend;
                    });
            }
        }
        yield break;
    }

    /// <summary>
    /// Reads tempToken and tokenVerifier at the moment of the call; doLogin calls this only after
    /// the fetch has finished.
    /// </summary>
    public void checkLogin()
    {
        base.StartCoroutine(this.IEncheckLogin(this.tempToken, this.tokenVerifier));
    }

    private void initAdress()
    {
    }

    /// <summary>
    /// Posts the token, verifier and device type, and stores account_id and player_id from the
    /// reply. Success finishes needCheckLogin and asks doLogin to show the logo, which then
    /// finishes login. Failures show a retry dialog that re-arms needCheckLogin only, so the same
    /// token is reused.
    /// </summary>
    private IEnumerator IEncheckLogin(string tempToken, string verifier)
    {
        string url = ServerSelector.MobageTokenURL + "m=home&c=index&a=checkLogin";
        // Cleared first, so a failed check leaves them empty rather than holding old values.
        this.account_id = string.Empty;
        this.play_id = string.Empty;
        string dev = "pc";
        string isLocalhost = string.Empty;
        // The device type sent is android; isLocalhost is only logged.
        dev = "android";
        UnityEngine.WWWForm form = new UnityEngine.WWWForm();
        form.AddField("token", tempToken);
        BridafenMobageDelete.mobageLog("91Denamobage Local isLocal:" + isLocalhost);
        BridafenMobageDelete.mobageLog("91Denamobage Local token set");
        form.AddField("verifier", verifier);
        form.AddField("device_type", dev);
        BridafenMobageDelete.mobageLog("91BridafenMobage will checklogin");
        Uri uri = new Uri(url);
        HTTP.Request textReq = new HTTP.Request(uri.ToString(), form);
        yield return textReq.Send();
        if (textReq.exception != null)
        {
            Debug.LogError("91BridafenMobage checklogin error:" + textReq.exception);
            ModalWindow.Show("请重试", "登录错误", delegate
                {
                    this.needCheckLogin = BridafenMobage.csNeedsend;
                });
        }
        else
        {
            bool flag = true;
            try
            {
                HTTP.Response res = textReq.response;
                MobageLitJson.JsonReader jr = new MobageLitJson.JsonReader(res.Text);
                BridafenMobageDelete.mobageLog("91BridafenMobage: checklogin data:" + res.Text);
                MobageLitJson.JsonData jd = MobageLitJson.JsonMapper.ToObject(jr);
                // Both keys must be present under data; player_id is stored as play_id.
                this.account_id = jd["data"]["account_id"].ToString();
                this.play_id = jd["data"]["player_id"].ToString();
            }
            catch
            {
                flag = false;
                ModalWindow.Show("请重试", "获得帐号信息错误", delegate
                    {
                        this.needCheckLogin = BridafenMobage.csNeedsend;
                    });
            }
            if (flag)
            {
                this.announceString = "checkLogin success! play_id:" + this.play_id;
                BridafenMobageDelete.mobageLog(this.announceString);
                this.needCheckLogin = BridafenMobage.csMsgfinish;
                if (this.isfirstLogin)
                {
                    MobageCNService.ShowMenubar();
                }
                this.needShowLogo = BridafenMobage.csNeedShowLogo;
            }
        }
        yield break;
    }

    public void PostPay()
    {
        base.StartCoroutine(this.IEnPostPay());
    }

    /// <summary>
    /// Reports the pending purchase to the game server. The form is built from nowPayData after
    /// initPayVer, plus a fixed server_id. Success means only that the reply parsed as JSON, and
    /// its content is not read; success finishes needPostPay and arms needOpenTran.
    /// </summary>
    private IEnumerator IEnPostPay()
    {
        this.nowPayData.account_id = this.account_id;
        this.nowPayData.transactionid = this.mTransactionId;
        // This is the millisecond part of the current time, 0 to 999; at 12:00:00.345 it is "345".
        this.nowPayData.mictime = DateTime.Now.Millisecond.ToString();
        // Runs after account_id, transactionid and mictime are set; pay_verifiler is read only
        // after this call.
        this.nowPayData.initPayVer();
        UnityEngine.WWWForm form = new UnityEngine.WWWForm();
        form.AddField("transactionid", this.nowPayData.transactionid);
        form.AddField("account_id", this.account_id);
        form.AddField("item_id", this.nowPayData.item_id);
        form.AddField("item_name", this.nowPayData.item_name);
        form.AddField("item_price", this.nowPayData.item_price.ToString());
        form.AddField("mictime", this.nowPayData.mictime);
        form.AddField("server_id", "1001");
        form.AddField("pay_verifier", this.nowPayData.pay_verifiler);
        string msgpayLog = "transactionid:" + this.nowPayData.transactionid + "  account_id: " + this.account_id + " /n  item_id: " + this.nowPayData.item_id + " /n  item_name: " + this.nowPayData.item_name + " /n  item_price: " + this.nowPayData.item_price.ToString() + " /n  mictime: " + this.nowPayData.mictime + " /n  server_id: 1001 /n  pay_verifier: " + this.nowPayData.pay_verifiler;
        BridafenMobageDelete.mobageLog(msgpayLog);
        string url = ServerSelector.MobageTokenURL + "m=home&c=index&a=pay";
        Uri uri = new Uri(url);
        HTTP.Request textReq = new HTTP.Request(uri.ToString(), form);
        yield return textReq.Send();
        // Network and parse failures show a retry dialog whose button sets needPostPay back to
        // Needsend, so checkDoPay posts again.
        if (textReq.exception != null)
        {
            Debug.LogError("91BridafenMobage PostPay error:" + textReq.exception);
            ModalWindow.Show("请重试", "支付错误", delegate
                {
                    this.needPostPay = BridafenMobage.csNeedsend;
                });
        }
        else
        {
            bool flag = true;
            try
            {
                HTTP.Response res = textReq.response;
                MobageLitJson.JsonReader jr = new MobageLitJson.JsonReader(res.Text);
                BridafenMobageDelete.mobageLog("91BridafenMobage: checklogin data:" + res.Text);
                MobageLitJson.JsonMapper.ToObject(jr);
            }
            catch
            {
                flag = false;
                ModalWindow.Show("请重试", "获得支付信息错误", delegate
                    {
                        this.needPostPay = BridafenMobage.csNeedsend;
                    });
            }
            if (flag)
            {
                BridafenMobageDelete.mobageLog("PostPay success!");
                this.needPostPay = BridafenMobage.csMsgfinish;
                this.needOpenTran = BridafenMobage.csNeedsend;
            }
        }
        yield break;
    }

    public void finishPay()
    {
        base.StartCoroutine(this.IEnfinishPay());
    }

    /// <summary>
    /// Posts the current transaction id to payEnd. It counts as success only if success":true is
    /// found after position 0; for a reply of {"success":true} the match is at index 2. Errors are
    /// only logged, nothing retries, and the flag chain never calls this method.
    /// </summary>
    private IEnumerator IEnfinishPay()
    {
        string url = ServerSelector.MobageTokenURL + "m=home&c=index&a=payEnd";
        UnityEngine.WWWForm form = new UnityEngine.WWWForm();
        form.AddField("transactionid", this.nowPayData.transactionid);
        UnityEngine.WWW www = new UnityEngine.WWW(url, form);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError("91BridafenMobage :" + www.error);
        }
        else if (www.text.IndexOf("success\":true") > 0)
        {
            this.announceString = "finishPay success!";
            Debug.LogError("91BridafenMobage :" + this.announceString);
        }
        yield break;
    }

    /// <summary>
    /// Wraps the item as one billing line with quantity 1 and an empty description, then opens the
    /// SDK purchase dialog. Only BankDbtCreateOnSuccess continues the chain; error and cancel only
    /// record text.
    /// </summary>
    public void createTransaction(payData tmpData)
    {
        MobageItemData item = default(MobageItemData);
        item.id = tmpData.item_id;
        item.price = tmpData.item_price;
        item.name = tmpData.item_name;
        item.description = tmpData.description;
        item.imageUrl = tmpData.imageUrl;
        MobageBillingItem mobageBillingItem = default(MobageBillingItem);
        mobageBillingItem.quantity = 1;
        mobageBillingItem.item = item;
        System.Collections.Generic.List<MobageBillingItem> list = new System.Collections.Generic.List<MobageBillingItem>();
        list.Add(mobageBillingItem);
        string description = string.Empty;
        MobageBankDebit.createTransaction(list, description, new BankTranDlgCmpCallBackLib.OnSuccess(this.BankDbtCreateOnSuccess), new BankTranDlgCmpCallBackLib.OnError(this.BankDbtDlgOnError), new BankTranDlgCmpCallBackLib.OnCancel(this.BankDbtDlgOnCancel));
    }

    /// <summary>
    /// Success finishes needOpenTran and arms needCloseTran; an error re-arms needOpenTran, so
    /// checkDoPay retries on the next frame.
    /// </summary>
    private void openTransaction()
    {
        MobageBankDebit.openTransaction(this.mTransactionId, new BankTranCmpCallBackLib.OnSuccess(this.OpenTransactOnSuccess), new BankTranCmpCallBackLib.OnError(this.OpenTransactOnError));
    }

    /// <summary>
    /// Success finishes needCloseTran, which lets checkDoPay fire payfinishEvent; an error leaves
    /// needCloseTran at Needwait, so the chain stops there.
    /// </summary>
    public void closeTransaction()
    {
        MobageBankDebit.closeTransaction(this.mTransactionId, new BankTranCmpCallBackLib.OnSuccess(this.CloseTransactOnSuccess), new BankTranCmpCallBackLib.OnError(this.CloseTransactOnError));
    }

    /// <summary>
    /// The results of this lookup and of getPendingTransactions only update announceString and the
    /// log.
    /// </summary>
    private void getTransaction()
    {
        MobageBankDebit.getTransaction(this.mTransactionId, new BankTranCmpCallBackLib.OnSuccess(this.BankDbtOnSuccess), new BankTranCmpCallBackLib.OnError(this.BankDbtOnError));
    }

    private void getPendingTransactions()
    {
        MobageBankDebit.getPendingTransactions(new BankTranCmpCallBackLib.OnSuccess(this.BankDbtOnSuccess), new BankTranCmpCallBackLib.OnError(this.BankDbtOnError));
    }

    /// <summary>
    /// The new transaction id replaces mTransactionId, and every later step sends it.
    /// </summary>
    public void BankDbtCreateOnSuccess(MobageTransaction transaction)
    {
        this.mTransactionId = transaction.id;
        this.announceString = "BankDbtCreateOnSuccess:" + transaction.id;
        Debug.Log("SampleApp:" + this.announceString);
        this.needPostPay = BridafenMobage.csNeedsend;
    }

    public void BankDbtDlgOnSuccess(MobageTransaction transaction)
    {
        this.announceString = "Continue:" + transaction.id;
        Debug.Log("SampleApp:" + this.announceString);
    }

    public void BankDbtDlgOnError(MobageError error)
    {
        this.announceString = error.description;
        Debug.Log("SampleApp:" + this.announceString);
    }

    public void BankDbtDlgOnCancel()
    {
        this.announceString = "BankDbtDlgOnCancel";
        Debug.Log("SampleApp:" + this.announceString);
    }

    public void BankDbtOnSuccess(MobageTransaction transaction)
    {
        this.announceString = "BankDbtOnSuccess:" + transaction.id;
        Debug.Log("SampleApp:" + this.announceString);
    }

    public void BankDbtOnError(MobageError error)
    {
        this.announceString = "error:" + error.description;
        Debug.Log("SampleApp:" + this.announceString);
    }

    public void OpenTransactOnSuccess(MobageTransaction transaction)
    {
        this.announceString = "BankDbtOnSuccess:" + transaction.id;
        Debug.Log("SampleApp:" + this.announceString);
        this.needOpenTran = BridafenMobage.csMsgfinish;
        this.needCloseTran = BridafenMobage.csNeedsend;
    }

    public void OpenTransactOnError(MobageError error)
    {
        Debug.LogError("SampleApp:" + this.announceString);
        this.needOpenTran = BridafenMobage.csNeedsend;
    }

    public void CloseTransactOnSuccess(MobageTransaction transaction)
    {
        Debug.LogError("SampleApp:" + this.announceString);
        this.needCloseTran = BridafenMobage.csMsgfinish;
    }

    public void CloseTransactOnError(MobageError error)
    {
        this.announceString = "error:" + error.description;
        Debug.Log("SampleApp:" + this.announceString);
    }

    public bool isCanStart()
    {
        return this.isLoginFinish;
    }

    /// <summary>
    /// Called each frame until login finishes. Each step switches its flag to Needwait before it
    /// launches, and checkLogin waits until needfetch is finished.
    /// </summary>
    public void doLogin()
    {
        if (this.needfetch == BridafenMobage.csNeedsend)
        {
            this.needfetch = BridafenMobage.csNeedwait;
            this.fetchToken();
        }
        if (this.needfetch == BridafenMobage.csMsgfinish && this.needCheckLogin == BridafenMobage.csNeedsend)
        {
            this.needCheckLogin = BridafenMobage.csNeedwait;
            this.checkLogin();
        }
        // Showing the logo is the last step; the showLogo coroutine it starts is what sets
        // isLoginFinish.
        if (this.needShowLogo == BridafenMobage.csNeedShowLogo)
        {
            this.needShowLogo = BridafenMobage.csLogoWait;
            this.ShowGalnovoLogo();
        }
    }
}
