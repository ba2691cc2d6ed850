/*
 * Runs an on-screen test panel for an SDK through Unity's immediate-mode GUI. OnGUI shows one
 * screen chosen by window_id: region choice (0), waiting for login (1), a Start button (2), the
 * API group list (3), the buttons of one group (4) and a guide text (5). Buttons either call the
 * wrapper component that InitMobageSDK or getMobage finds or adds, or call the SDK's static
 * classes with this class's methods as callbacks. Callbacks write their results into
 * announceString, which screen 4 shows in a box. mUserID, mUserName and region feed the header
 * drawn every frame, and Update turns touch drags into scrollPosition for the scroll views.
 */
using UnityEngine;
using System.Collections.Generic;

public class HelloMobage : MonoBehaviour
{
	/// <summary>
	/// Set once in Awake from the SDK's production-mode check, and used as the title of the group
	/// window on screen 3.
	/// </summary>
	private string titleServerMode = "--";
	/// <summary>
	/// Set by each group button on screen 3, and used as the window title of screens 4 and 5.
	/// </summary>
	private string titleGroupName = "--";
	/// <summary>
	/// Copied into serUrl whenever ShowAPI draws case 0, 14 or 2.
	/// </summary>
	private const string serverURL = "192.168.243.78/game_center/?";

	/// <summary>
	/// Holds one message at a time. Every button handler and callback overwrites it rather than
	/// appending, so only the latest result is visible in the box at the bottom of screen 4.
	/// </summary>
	string announceString = "MobageUnitySDK Sample Started";
	
	/// <summary>
	/// Written only by SimulateUpdateMenubarPosition, which records the corner chosen on the
	/// TopMenubar screen.
	/// </summary>
	int MBGbuttonX;
	int MBGbuttonY;
	/// <summary>
	/// Square size from Awake, clamped to 40 to 80 pixels. It sizes the header buttons, the height
	/// of every makeButton row and the height of each scroll view.
	/// </summary>
	int MBGbuttonW;
	int MBGbuttonH;

	/// <summary>
	/// Picks the case ShowAPI draws and the guideList section ShowIntroduce shows. It is -1 until a
	/// group button on screen 3 sets it.
	/// </summary>
	int mbg_api = -1;
	/// <summary>
	/// Screen state read by the switch in OnGUI; any value outside 0 to 5 is reset to 0 there.
	/// </summary>
	int window_id = -1;
	/// <summary>
	/// Guide text cut into sections at each '@', indexed by mbg_api.
	/// </summary>
	string[] guideList;
	
	/// <summary>
	/// Empty means nobody is logged in: OnGUI screen 1 waits for it to become non-empty, and the
	/// header shows "Login..." while it is empty. Logout and account switch clear it again.
	/// </summary>
	string mUserID = string.Empty;
	string mUserName = string.Empty;
	/// <summary>
	/// Starts as a fixed string. BankDbtCreateOnSuccess replaces it with the id of a created
	/// transaction, and continueTransaction, cancelTransaction and getTransaction send whatever it
	/// holds.
	/// </summary>
	string mTransactionId = "dummy_id";

	/// <summary>
	/// Fling speed in pixels per second, set when a fast drag ends and decayed to zero in Update.
	/// Zero means no fling is running.
	/// </summary>
	float scrollVelocity;
	/// <summary>
	/// Time.time at the moment the finger lifted, the start point of the fling decay.
	/// </summary>
	float timeTouchPhaseEnded;
	
    /// <summary>
    /// Seconds over which the fling speed falls linearly from scrollVelocity to zero.
    /// </summary>
    float inertiaDuration = 0.5f;
	
	/// <summary>
	/// Set to "TRUE" or "FALSE" by setMenubarHidden and SimulateSetMenubarShown; the actual SDK
	/// show and hide calls are made beside them in ShowAPI.
	/// </summary>
	string key_MenubarVisibility = "TRUE";
	
	/// <summary>
	/// The drag step of the most recent Moved frame, read when the touch ends to decide whether to
	/// start a fling.
	/// </summary>
	Vector2 lastDeltaPos;
	/// <summary>
	/// Assigned outside this class; ShowAPI, ShowIntroduce and OnGUI switch GUI.skin to it before
	/// drawing their boxes and header.
	/// </summary>
	public GUISkin customSkin = null;

	// MenuBar-Demo
	Vector2 scrollPosition = Vector2.zero;
	
	// token
	string sessionID = string.Empty; 
	string tempToken = string.Empty;
	string tokenVerifier = string.Empty;
	
	//region selection new function
	MBG_REGION region;
	int serverMode = 0;
	
	string productionConsumerKey = string.Empty;
	string productionConsumerSecret = string.Empty;
	string sandboxConsumerKey = string.Empty;
	string sandboxConsumerSecret = string.Empty;
	string serverConsumerKey = string.Empty;
	string serverConusmerSecret = string.Empty;
	string appId = string.Empty;
	
	string currentConsumerKey = string.Empty;
	string	currentConsumerSecret = string.Empty;
	
	/// <summary>
	/// Wrapper component used by the token, login, user and payment buttons. InitMobageSDK fills it
	/// first, and each getMobage(true) call on a button press assigns it again.
	/// </summary>
	public BridafenMobage bridafenMobage;

	#region flow

	string account_id = "3";
	/// <summary>
	/// Replaced by a new payData on every createTransaction press and handed to the wrapper, so it
	/// holds the object last passed.
	/// </summary>
	payData nowPayData = new payData();
	/// <summary>
	/// Overwritten with serverURL each frame that ShowAPI draws case 0, 14 or 2.
	/// </summary>
	string serUrl = "192.168.243.78/game_centerr/?";

	#endregion
	
	#region Awake
	/// <summary>
	/// Sizes the buttons and sets the titles and the platform environment before the first frame.
	/// On an Android device it also starts the SDK right away.
	/// </summary>
	void Awake()
	{
		window_id = 0;
		// The button edge is 11.875% of the shorter screen side, clamped to 40..80. For example,
		// 1080x1920 gives 128.25 and is clamped to 80, 480x800 gives 57, and 320x480 gives 38,
		// which is raised to 40.
		double buttonSize = (Screen.width > Screen.height) ? Screen.height : Screen.width;
		buttonSize = buttonSize * 0.11875;
		if(buttonSize > 80)
		{
			buttonSize = 80;
		}
		if(buttonSize < 40)
		{
			buttonSize = 40;
		}
		// The cast truncates, so 57.9 would become 57. Width and height are always equal.
		MBGbuttonW = (int)buttonSize;
		MBGbuttonH = (int)buttonSize;
		announceString = "MobageUnitySDK Sample Started";
		titleServerMode = (MobageCNService.isProductionMode() == false) ? "SANDBOX" : "PRODUCTION";
		print(">< Awake ><");
		
		// Set before any SDK init so the environment is already chosen when InitMobageSDK runs.
		EditorConf.platformEnv = EditorConf.PlatformEnv.PRODUCTION;
		
		// A real Android device skips the region screen: it inits with the CN region and jumps to
		// screen 1 to wait for login. The editor and other platforms stay on screen 0 and show the
		// CN and TW buttons.
		if(Application.platform == RuntimePlatform.Android && !Application.isEditor)
		{
			window_id = 1;
			InitMobageSDK(MBG_REGION.MBG_REGION_CN);
		}
	}
	#endregion	
	
	#region Callback
	// Set callback
	#region Callback : SDK
	
	BridafenMobage getMobage(bool needinit)
	{
		BridafenMobage ret =null;
		// The component is looked up by the scene object name "MobageCallback". If that object is
		// absent, null is returned: InitMobageSDK then adds the component to its own object, and
		// every other caller skips its SDK call.
		GameObject result = GameObject.Find("MobageCallback");
		if(result != null)
		{
			ret = result.GetComponent<BridafenMobage>();
		}

		// Handlers are wired only when asked for. Each uses plain assignment, so calling this on
		// every button press replaces the four delegates instead of stacking duplicates.
		if(needinit == true && ret != null)
		{
			ret.eventLoginComplete = new BridafenMobage.calLoinComplete(sdkLoginComplete);	
			ret.eventonPlatformSwitchAccount = new BridafenMobage.calonPlatformSwitchAchAccount(sdkonPlatformSwitchAccount);
			ret.eventPlatformLogoutComplete = new BridafenMobage.calonPlatformLogoutComplete(sdkonPlatformLogoutComplete);
			ret.eventUserName = new BridafenMobage.bridafenUsername(sdkUserName);
			
		}
		
		// Callers check the result for null before calling into the wrapper.
		return ret;
	}

	/// <summary>
	/// On the first call it looks up or adds the wrapper, wires the four handlers and keeps its
	/// GameObject across scene loads. Later calls reuse it. Every call inits the SDK for the given
	/// region and starts login, and the login result arrives through sdkLoginComplete, whose
	/// non-empty mUserID lets OnGUI leave screen 1.
	/// </summary>
	void InitMobageSDK(MBG_REGION region)
	{
	
		if(bridafenMobage == null)
		{
			bridafenMobage = this.getMobage(false);
			// With no object named MobageCallback in the scene, the component is added to this
			// object instead.
			if(bridafenMobage == null) bridafenMobage = gameObject.AddComponent<BridafenMobage>();
			bridafenMobage.eventLoginComplete = new BridafenMobage.calLoinComplete(sdkLoginComplete);
			bridafenMobage.eventonPlatformSwitchAccount = new BridafenMobage.calonPlatformSwitchAchAccount(sdkonPlatformSwitchAccount);
			bridafenMobage.eventPlatformLogoutComplete = new BridafenMobage.calonPlatformLogoutComplete(sdkonPlatformLogoutComplete);
			bridafenMobage.eventUserName = new BridafenMobage.bridafenUsername(sdkUserName);
			// Unity applies DontDestroyOnLoad on a component to its whole GameObject.
			DontDestroyOnLoad(bridafenMobage);
		}
		bridafenMobage.InitMobageSDK(region);
		bridafenMobage.mobageLogin();
		// Stored after init so the header can print the region name once a user is known.
		this.region = region;
	}
	

	/// <summary>
	/// Besides storing the id for the header and the API calls, this shows it as the current
	/// message. The non-empty mUserID moves OnGUI from screen 1 to 2 on the next frame.
	/// </summary>
	void sdkLoginComplete(string userID)
	{
		announceString = userID;
		mUserID = userID;
	}

	/// <summary>
	/// Clears the user and jumps to screen 2, which offers only the Start button, while the header
	/// goes back to "Login...".
	/// </summary>
	void sdkonPlatformLogoutComplete()
	{ 
		mUserID = string.Empty;
		mUserName = string.Empty;
		window_id = 2;
	}
	
	// 切换账号
	void sdkonPlatformSwitchAccount(bool success)
	{ 
		// The success flag is not read: both outcomes reset the user and return to screen 2, the
		// same as logout.
		mUserID = string.Empty;
		mUserName = string.Empty;
		window_id = 2;
	}
	
	public void sdklog(string msg)
	{
		announceString = msg;
	}
	
	public void sdkUserName(string msg)
	{
		mUserName = msg;
	}
	
	public void sdkUserID(string msg)
	{
		mUserID = msg;
	}
	#endregion Callback : SDK
	
	#region Callback : Mobage SDK
	public void XPromotionDidShow()
    {
        print("SampleApp; at C# xPromotionDidShow");
    }
	
    public void XPromotionDidClose()
    {
        print("SampleApp; at C# xPromotionDidClose");
    }
	
    public void LoginRequired()
    {
        print("SampleApp; at C# LoginRequired:");
        announceString = "LoginRequired";
    }

    public void LoginCancel()
    {
        print("SampleApp; at C# LoginCancel :: ");
        announceString = "LoginCancel";
    }
	
    public void LoginError(MobageError error)
    {
        print("SampleApp; at C# LoginError :: " + error.description);
        announceString = error.description;
    }
	
    public void onLogoutComplete()
    {
        print("SampleApp; at C# LogoutComplete:");
        announceString = "LgoOut successfully!";
    }

    public void onLogoutCancel()
    {
        print("SampleApp; at C# LogoutCancel:");
        announceString = "Cancel LogOut.";
    }

	/// <summary>
	/// Turns each entry into "{key:value}" and concatenates them in dictionary order. For example,
	/// a=1 and b=2 gives "{a:1}{b:2}", and an empty dictionary leaves an empty message.
	/// </summary>
	public void GetEntriesOnSuccess(Dictionary<string, string> entries)
    {
        // Dictionary.ToString returns the type name, not the contents; the loop below builds the
        // readable form.
        print("SampleApp; at C# GetEntriesOnSuccess :: " + entries.ToString());
		announceString = string.Empty;

        foreach (string key in entries.Keys) {
				announceString += '{';
                announceString += key;
				announceString += ':';
                announceString += entries[key];
				announceString += '}';
        }
        print("SampleApp; at C# GetEntriesOnSuccess RESULT:: " + announceString);
   }
	
    public void OnLaunchPortalDismiss()
    {
        announceString ="LaunchPortalDismiss";
        print("SampleApp; at C#  launchPortalDismiss:: ");
    }
	
	
    public void AuthOnSuccess(string verifier)
    {
        print("SampleApp; at C# AuthOnSuccess :: " + verifier);
        announceString = "AuthOnSuccess:" + verifier;
    }
	
    public void AuthOnError(MobageError error)
    {
        print("SampleApp; at C# AuthOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// Each listed user id is wrapped in braces and concatenated. The MobageResult argument is not
    /// read.
    /// </summary>
    public void BlacklistOnSuccess(List<string> listedUsers, MobageResult result)
    {
        print("SampleApp; at C# BlacklistOnSuccess :: ");
		announceString = string.Empty;

        foreach (string item in listedUsers) {
				announceString += '{';
                announceString += item;
				announceString += '}';
        }
    }
	
    public void BlacklistOnError(MobageError error)
    {
        print("SampleApp; at C# BlacklistOnError :: ");
        announceString = error.description;
    }
	
    /// <summary>
    /// Joins the users' nicknames with commas inside "Nickname::{...}". For example, a, b and c
    /// gives "Nickname::{a,b,c}". A null or empty list sets the message to an empty string.
    /// </summary>
    public void getFriendsOnSuccess(List<MobageUser> users, MobageResult result)
    {
        print("SampleApp; at C# getFriendsOnSuccess :: ");
        string nickname = string.Empty;
        int index = 0;
        if (users!=null&&users.Count>0)
        {
            nickname = "Nickname::{";
            while (index<users.Count)
            {
                nickname += users[index].nickname;
                index++;
                // The comma goes in only while another item follows, so there is none after the
                // last. The break ends the loop at the same point the while test would.
                if (index<users.Count)
                {
                    nickname += ",";
                }
                else
                {
                    break;
                }                
            }
            nickname += "}";
        }
        announceString = nickname;
    }
	
    public void getFriendsOnError(MobageError error)
    {
        
        print("SampleApp; at C# getFriendsOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// Builds the same comma-joined "Nickname::{...}" text as getFriendsOnSuccess, from the friends
    /// list returned by getFriendsWithGame.
    /// </summary>
    public void getFriendsWithGameOnSuccess(List<MobageUser> users, MobageResult result)
    {
        print("SampleApp; at C# getFriendsWithGameOnSuccess :: ");
        string nickname = string.Empty;
        int index = 0;
        if (users!=null&&users.Count>0)
        {
            nickname = "Nickname::{";
            while (index<users.Count)
            {
                nickname += users[index].nickname;
                index++;
                if (index<users.Count)
                {
                    nickname += ",";
                }
                else
                {
                    break;
                }                
            }
            nickname += "}";
        }
        announceString = nickname;
    }
	
    public void getFriendsWithGameOnError(MobageError error)
    {
        print("SampleApp; at C# getFriendsWithGameOnError :: " + error.description);
        announceString = error.description;
    }
	
    public void getUserOnSuccess(MobageUser user)
    {
        print("SampleApp; at C# getUserOnSuccess ::" + user.nickname);
        announceString = user.nickname;
    }
	
    public void getUserOnError(MobageError error)
    {
        print("SampleApp; at C# getUserOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// Same joining as getFriendsOnSuccess, applied to the users asked for by getUsers.
    /// </summary>
    public void getUsersOnSuccess(List<MobageUser> users, MobageResult result)
    {
        print("SampleApp; at C# getUsersOnSuccess :: ");
        string nickname = string.Empty;
        int index = 0;
        if (users!=null&&users.Count>0)
        {
            nickname = "Nickname::{";
            while (index<users.Count)
            {
                nickname += users[index].nickname;
                index++;
                if (index<users.Count)
                {
                    nickname += ",";
                }
                else
                {
                    break;
                }                
            }
            nickname += "}";
        }
        announceString = nickname;
    }
	
    public void getUsersOnError(MobageError error)
    {
        print("SampleApp; at C# getUsersOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// Wraps each returned key in braces, so ["x","y"] shows as "{x}{y}", and an empty list shows
    /// nothing.
    /// </summary>
    public void getLocationOnSuccess(List<string> keys)
    {
        print("SampleApp; at C# getLocationOnSuccess :: ");
		announceString = string.Empty;

        foreach (string key in keys) {
				announceString += '{';
                announceString += key;
				announceString += '}';
        }
    }
	
    public void getLocationOnError(MobageError error)
    {
        print("SampleApp; at C# getLocationOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// The vendor id goes only to the log; the display shows a fixed text.
    /// </summary>
    public void getMobageVendorIdOnSuccess(string msg)
    {
        print("SampleApp; at C# getMobageVendorIdOnSuccess :: ");
        Debug.Log(msg);
        announceString = "getMobageVendorIdOnSuccess";
    }
	
    public  void getMobageVendorIdOnError(MobageError error)
    {
        print("SampleApp; at C# getMobageVendorIdOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// Joins the picked user ids themselves, not nicknames, under the same "Nickname::{...}" label
    /// and comma rule. A null or empty list gives an empty message.
    /// </summary>
    public void ServiceOnPicked(List<string> pickedUserIds)
    {
        print("SampleApp; at C# ServiceOnPicked :: ");
        string nickname = string.Empty;
        int index = 0;
        if (pickedUserIds!=null&&pickedUserIds.Count>0)
        {
            nickname = "Nickname::{";
            while (index<pickedUserIds.Count)
            {
                nickname += pickedUserIds[index];
                index++;
                if (index<pickedUserIds.Count)
                {
                    nickname += ",";
                }
                else
                {
                    break;
                } 
            }
            nickname += "}";
        }
        announceString = nickname;
    }
	
    /// <summary>
    /// Same joining as ServiceOnPicked, applied to the invited user ids.
    /// </summary>
    public void ServiceOnInvite(List<string>userIds)
    {
        print("SampleApp; at C# ServiceOnInvite :: ");
        string nickname = string.Empty;
        int index = 0;
        if (userIds!=null&&userIds.Count>0)
        {
            nickname = "Nickname::{";
	        while (index<userIds.Count)
	        {
	            nickname += userIds[index];
	            index++;
	            if (index<userIds.Count)
	            {
	                nickname += ",";
	            }
	            else
	            {
	                break;
	            } 
	        }
            nickname += "}";
        }
        announceString = nickname;
    }
	
    public void ProChkOnDismiss()
    {
        print("SampleApp; at C# ProChkOnDismiss :: ");
        announceString = "ProChkOnDismiss";
    }
	
    public void DialogCompOnDismiss()
    {
        print("SampleApp; at C# DialogCompOnDismiss :: ");
        announceString = "DialogCompOnDismiss";
    }
	
    public void DashBoardCompOnDismiss()
    {
        print("SampleApp; at C# DashBoardCompOnDismiss :: ");
        announceString = "DashBoardCompOnDismiss";
        Debug.Log("SampleApp:"+announceString);
    }
	
    /// <summary>
    /// Shows only the item's id; the full item goes to the print line.
    /// </summary>
    public void BankIvtOnSuccess(MobageItemData itemData)
    {
        print("SampleApp; at C# BankIvtOnSuccess :: " + itemData.ToString());
        announceString = itemData.id;
        Debug.Log("SampleApp:"+announceString);
    }
	
    public void BankIvtOnError(MobageError error)
    {
        print("SampleApp; at C# BankIvtOnError :: " + error.description);
        announceString = error.description;
        Debug.Log("SampleApp:"+announceString);
    }
	
    /// <summary>
    /// The only place mTransactionId is replaced. The continue, cancel and get-transaction buttons
    /// then act on this transaction.
    /// </summary>
    public void BankDbtCreateOnSuccess(MobageTransaction transaction)
    {
        print("SampleApp; at C# BankDbtDlgOnSuccess :: " + transaction.ToString());
        mTransactionId = transaction.id;
        announceString = "BankDbtCreateOnSuccess:" + transaction.id;
        Debug.Log("SampleApp:"+announceString);
    }
	
    public void BankDbtDlgOnSuccess(MobageTransaction transaction)
    {
        print("SampleApp; at C# BankDbtDlgOnSuccess :: " + transaction.ToString());
        announceString = "Continue:" + transaction.id;
        Debug.Log("SampleApp:"+announceString);
    }
	
    public void BankDbtDlgOnError(MobageError error)
    {
        print("SampleApp; at C# BankDbtDlgOnError :: " + error.description);
        announceString = error.description;
        Debug.Log("SampleApp:"+announceString);
    }
	
    public void BankDbtDlgOnCancel()
    {
        print("SampleApp; at C# BankDbtDlgOnCancel :: ");
        announceString = "BankDbtDlgOnCancel";
        Debug.Log("SampleApp:"+announceString);
    }
	
    /// <summary>
    /// Receives the results of cancelTransaction, getTransaction and getPendingTransactions alike,
    /// so the message looks the same whichever call answered.
    /// </summary>
    public void BankDbtOnSuccess(MobageTransaction transaction)
    {
        print("SampleApp; at C# BankDbtOnSuccess :: " + transaction.ToString());
        announceString = "BankDbtOnSuccess:" + transaction.id;
        Debug.Log("SampleApp:"+announceString);
    }
	
    public void BankDbtOnError(MobageError error)
    {
        print("SampleApp; at C# BankDbtOnError :: " + error.description);
        announceString = "error:" + error.description;
        Debug.Log("SampleApp:"+announceString);
    }
	
    public void CloseTransactOnSuccess(MobageTransaction transaction)
    {
        print("SampleApp; at C# BankDbtOnSuccess :: " + transaction.ToString());
        announceString = "CloseTransactOnSuccess:" + transaction.id;
        Debug.Log("SampleApp:"+announceString);
    }
	
    public void CloseTransactOnError(MobageError error)
    {
        print("SampleApp; at C# BankDbtOnError :: " + error.description);
        announceString = "error:" + error.description;
        Debug.Log("SampleApp:"+announceString);   
    }
	
    public void SendOnSuccess(string response)
    {
        print("SampleApp; at C# SendOnSuccess :: ");
        announceString = response;
    }
	
    public void SendOnError(MobageError error)
    {
        print("SampleApp; at C# SendOnError :: " + error.description);
        announceString = error.description;
    }
	
    public void GetRemoteNotificationsEnabledOnSuccess(bool enabled)
    {
        print("SampleApp; at C# GetRemoteNotificationsEnabledOnSuccess :: ");
        announceString = enabled.ToString();
    }
	
    public void GetRemoteNotificationsEnabledOnError(MobageError error)
    {
        print("SampleApp; at C# GetRemoteNotificationsEnabledOnError :: " + error.description);
        announceString = error.description;
    }
	
    public void SetRemoteNotificationsEnabledOnSuccess()
    {
        print("SampleApp; at C# SetRemoteNotificationsEnabledOnSuccess :: ");
        announceString = "Success";
    }
	
    public void SetRemoteNotificationsEnabledOnError(MobageError error)
    {
        print("SampleApp; at C# SetRemoteNotificationsEnabledOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// Only logs; the current message stays as it was.
    /// </summary>
    public void SetListenerOnSuccess(MobageRemoteNotificationPayload payLoad)
    {
        print("SampleApp; at C# SetListenerOnSuccess :: ");
    }
	
    public void SetListenerOnError(MobageError error)
    {
        print("SampleApp; at C# SetListenerOnError :: " + error.description);
        announceString = error.description;
    }
	
    public void UpdateCurrentUserScoreOnError(MobageError error)
    {
        print("SampleApp; at C# UpdateCurrentUserScoreOnError :: " + error.description);
        announceString = error.description;
    }

    public void DeleteCurrentUserScoreOnSuccess()
    {
        print("SampleApp; at C# DeleteCurrentUserScoreeOnSuccess:: ");
        announceString = "Delete successful";
    }
	
    public void DeleteCurrentUserScoreOnError(MobageError error)
    {
        print("SampleApp; at C# DeleteCurrentUserScoreOnError :: " + error.description);
        announceString = error.description;
    }
	
    /// <summary>
    /// Shows the market code as a decimal number.
    /// </summary>
    public  void GetMarketCodeOnSuccess(int marketCode)
    {
        print("SampleApp; at C# GetMarketCodeOnSuccess :: ");
        announceString = marketCode.ToString();
    }
	#endregion Callback : Mobage SDK
	#endregion//Callback
	#region Service API invocation
	
	#region People

	/// <summary>
	/// Asks for the friends of the logged-in user with four profile fields and default options, and
	/// reports through getFriendsOnSuccess or getFriendsOnError. Before login, mUserID is empty and
	/// that empty string is sent.
	/// </summary>
	void getFriends()
	{
		string themeUserID = mUserID;
		List<string> fidds = new List<string>();
		fidds.Add("id");
		fidds.Add("age");
		fidds.Add("displayName");
		fidds.Add("thumbnailUrl");
		MobageOption option = new MobageOption();
		MobagePeople.getFriends(themeUserID,fidds,option,getFriendsOnSuccess, getFriendsOnError);
	}
	/// <summary>
	/// Same request as getFriends plus the hasApp field, answered by the WithGame callbacks.
	/// </summary>
	void getFriendsWithGame()
	{
		string themeUserID = mUserID;
		List<string> fidds = new List<string>();
		fidds.Add("id");
		fidds.Add("age");
		fidds.Add("displayName");
		fidds.Add("thumbnailUrl");
		fidds.Add("hasApp");
		MobageOption option = new MobageOption();
		MobagePeople.getFriendsWithGame(themeUserID,fidds,option,getFriendsWithGameOnSuccess, getFriendsWithGameOnError);
	}
	/// <summary>
	/// Fetches the logged-in user's own record; getUserOnSuccess shows only its nickname.
	/// </summary>
	void getUser()
	{	
		string themeUserID = mUserID;
		List<string> fidds = new List<string>();
		fidds.Add("id");
		fidds.Add("age");
		fidds.Add("displayName");
		fidds.Add("thumbnailUrl");
		fidds.Add("hasApp");
		MobagePeople.getUser(themeUserID,fidds, getUserOnSuccess, getUserOnError);
	}
	/// <summary>
	/// Requests two fixed user ids with the same field list used by getUser.
	/// </summary>
	void getUsers()
	{
		List<string> themeUserIDs = new List<string>();
		themeUserIDs.Add("500000034");
		themeUserIDs.Add("500000037");
		List<string> fidds = new List<string>();
		fidds.Add("id");
		fidds.Add("age");
		fidds.Add("displayName");
		fidds.Add("thumbnailUrl");
		fidds.Add("hasApp");
		MobagePeople.getUsers(themeUserIDs,fidds, getUsersOnSuccess, getUsersOnError);
	}

	#endregion People
	
	#region Platform
	/// <summary>
	/// Changes only the local flag; ShowAPI case 11 makes the matching HideMenubar call right
	/// after.
	/// </summary>
	void setMenubarHidden() 
	{
      key_MenubarVisibility = "FALSE";
	}

	void SimulateSetMenubarShown()
    {
		key_MenubarVisibility = "TRUE";
    }

	void getMobageVendorId()
	{
		MobageCNVendorId.getMobageVendorId(getMobageVendorIdOnSuccess, getMobageVendorIdOnError);
	}

	/// <summary>
	/// Places a button-sized square in the chosen corner. For example, on 1080x1920 with an
	/// 80-pixel button, the bottom-right corner gives X=1000 and Y=1840. A key that matches none of
	/// the four constants leaves X and Y as they were.
	/// </summary>
	void SimulateUpdateMenubarPosition( string keyPosition )
	{
		if( keyPosition == MobageCNService.MENUBAR_LEFT_TOP ){
			MBGbuttonX = 0; 
			MBGbuttonY = 0;
		}
		if( keyPosition == MobageCNService.MENUBAR_LEFT_BOTTOM ){
			MBGbuttonX = 0; 
			MBGbuttonY = Screen.height-MBGbuttonH;
		}
		if( keyPosition == MobageCNService.MENUBAR_RIGHT_TOP ){
			MBGbuttonX = Screen.width-MBGbuttonW; 
			MBGbuttonY = 0;
		}
		if( keyPosition == MobageCNService.MENUBAR_RIGHT_BOTTOM ){
			MBGbuttonX = Screen.width-MBGbuttonW; 
			MBGbuttonY = Screen.height-MBGbuttonH;
		}
	}

	#endregion Platform
	
	#region Blacklist
	/// <summary>
	/// Checks the logged-in user against one fixed user id with default options, and shows the
	/// returned list in braces.
	/// </summary>
	void checkBlacklist()
	{
		
		string userId1 = mUserID;
    
		string userId2 = "1006";
		MobageOption option = new MobageOption();
		
		MobageBlacklist.checkBlacklist(userId1, userId2, option, BlacklistOnSuccess, BlacklistOnError);
	}
	#endregion Blacklist
	
	#region MobageCNService
	/// <summary>
	/// Only the dismissal is reported back, through DialogCompOnDismiss.
	/// </summary>
	void showBankUI()
	{
		MobageService.showBankUI(DialogCompOnDismiss);
	}
	/// <summary>
	/// Sends a remote notification to the logged-in user's own id, with a fixed payload whose
	/// extras carry two string pairs. The outcome arrives at SendOnSuccess or SendOnError.
	/// </summary>
	void send()
	{		
		string userId = mUserID;
		Dictionary<string, string> exdic = new Dictionary<string, string>();
		// Dictionary.Add throws on a repeated key; the two keys here differ.
		exdic.Add("hoge","fuga");
		exdic.Add("foo","bar");
		
		
		
		MobageRemoteNotificationPayload pl = new MobageRemoteNotificationPayload();
		pl.message = "Hi,I sent a message to you!";
		pl.collapseKey = "default";
		pl.style = "normal";
		pl.iconUrl ="http://icons.example/files/notification_icon.png";
		pl.extras = exdic;
		pl.sound = "deafult";
		
		
		MobageSocialRemoteNotification.send(userId,pl,SendOnSuccess,SendOnError);

	}
	void getRemoteNotificationsEnabled()
	{
		
		MobageSocialRemoteNotification.getRemoteNotificationsEnabled( GetRemoteNotificationsEnabledOnSuccess, GetRemoteNotificationsEnabledOnError );
		
		
	}
	/// <summary>
	/// Enable and disable share SetRemoteNotificationsEnabledOnSuccess, so both show "Success" when
	/// they succeed.
	/// </summary>
	void setRemoteNotificationsEnabled()
	{
		
		MobageSocialRemoteNotification.setRemoteNotificationsEnabled( true, SetRemoteNotificationsEnabledOnSuccess, SetRemoteNotificationsEnabledOnError );
		
	}
	void setRemoteNotificationsDisabled()
	{

		MobageSocialRemoteNotification.setRemoteNotificationsEnabled( false, SetRemoteNotificationsEnabledOnSuccess, SetRemoteNotificationsEnabledOnError );
	}
	void setListener()
	{
	}

	void openHomePage()
	{
		MobageCNService.LaunchDashboardWithHomePage();
	}
	#endregion MobageCNService
	
	#region Transaction
	/// <summary>
	/// Asks the inventory for one fixed item id; the result is shown as that item's id.
	/// </summary>
	void BankInventorygetItem()
	{
		
		string itemId  = "SmallDao";
		MobageBankInventory.getItem(itemId, BankIvtOnSuccess, BankIvtOnError);
		
	}

	#region BankDebit
	/// <summary>
	/// Uses whatever mTransactionId holds. Before any create succeeds, that is its starting string.
	/// </summary>
	void continueTransaction()
	{
		MobageBankDebit.continueTransaction(mTransactionId, BankDbtDlgOnSuccess, BankDbtDlgOnError, BankDbtDlgOnCancel);
	}

	void cancelTransaction()
	{
		MobageBankDebit.cancelTransaction(mTransactionId, BankDbtOnSuccess, BankDbtOnError);
	}

	void getTransaction () 
	{
		MobageBankDebit.getTransaction(mTransactionId, BankDbtOnSuccess, BankDbtOnError);
	}

	void getPendingTransactions () 
	{
		MobageBankDebit.getPendingTransactions(BankDbtOnSuccess, BankDbtOnError);
	}
	#endregion	
	#endregion Transaction

	#endregion Service API invocation
	
	#region Window UI
	#region Window 0: Initialize region
	/// <summary>
	/// Draws two 200-pixel buttons centred 150 pixels to either side of the middle. On 1080x1920,
	/// CN sits at x=290 and TW at x=590, both at y=860. Either one inits the SDK for its region and
	/// moves to screen 1.
	/// </summary>
	void Window_RegionSelection()
	{
		// The font size is written into the current skin, so it lasts until OnGUI screens 2 to 5
		// set their own sizes.
		GUI.skin.button.fontSize = 70;		
		if(GUI.Button(new Rect(Screen.width / 2 - 100 - 150, Screen.height / 2 - 100, 200, 200), "CN")) 
		{
			this.InitMobageSDK(MBG_REGION.MBG_REGION_CN);
			window_id++;
			
		}
		if(GUI.Button(new Rect(Screen.width / 2 - 100 + 150, Screen.height / 2 - 100, 200, 200), "TW")) 
		{
			this.InitMobageSDK(MBG_REGION.MBG_REGION_TW);
			window_id++;
		}
	}
	#endregion Window 0: Initialize region
	
	#region Window 3: Group
	/// <summary>
	/// Each button sets the window title and mbg_api, then opens screen 4. mbg_api is both a case
	/// label in ShowAPI and an index into guideList, so a new group needs a matching case and guide
	/// section.
	/// </summary>
	void ShowGroups ( int windowID )
	{
		SetBackGroundColor(0.4f);

		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		// The height leaves room for the header strip. scrollPosition is shared with screens 4 and
		// 5 and with Update's touch scrolling, so the offset carries from one screen to the next.
		scrollPosition = GUILayout.BeginScrollView(scrollPosition , GUILayout.Height(Screen.height-MBGbuttonH-40));
		
		GUILayout.Label("CommonAPI");
		if (makeButton("AuthorizeToken"))
		{
			titleGroupName = "AuthorizeToken";
			mbg_api = 0;
			window_id = 4;
		}
		if (makeButton("People"))
		{
			titleGroupName = "People";
			mbg_api = 1;
			window_id = 4;
		}
		if (makeButton("BankDebit"))
		{
			titleGroupName = "BankDebit";
			mbg_api = 2;
			window_id = 4;
		}
		if (makeButton("BankInventory"))
		{
			titleGroupName = "BankInventory";
			mbg_api = 3;
			window_id = 4;
		}
		if (makeButton("Blacklist"))
		{
			titleGroupName = "Blacklist";
			mbg_api = 4;
			window_id = 4;
		}
		if (makeButton("Service"))
		{
			titleGroupName = "Service";
			mbg_api = 6;
			window_id = 4;
		}
		if (makeButton("LocalService"))
		{
			titleGroupName = "LocalService";
			mbg_api = 10;
			window_id = 4;
		}
		if (makeButton("LocalNotification"))
		{
			titleGroupName = "LocalNotification";
			mbg_api = 8;
			window_id = 4;
		}
		if (makeButton("RemoteNotification"))
		{
			titleGroupName = "RemoteNotification";
			mbg_api = 9;
			window_id = 4;
		}		
		
		// A gap of one eighth of the button height; 80 gives 10 pixels.
		GUILayout.Space(MBGbuttonH>>3);
		GUILayout.Label("LocalAPI", GUILayout.Height(MBGbuttonH));
				
		if (makeButton("TopMenubar"))
		{
			titleGroupName = "TopMenubar";
			mbg_api = 11;
			window_id = 4;
		}
		if (makeButton("Location"))
		{
			titleGroupName = "Location";
			mbg_api = 12;
			window_id = 4;
		}
		GUILayout.EndScrollView();
	}
	#endregion Window 3: Group
	
	#region Window 4: API Count
	/// <summary>
	/// Draws the buttons of the group chosen by mbg_api. Each button writes a status line, then
	/// either fetches the wrapper through getMobage(true) and null-checks it, or calls a static SDK
	/// helper whose callbacks write the result. After the scroll view, the announceString box is
	/// drawn in the lower part of the window.
	/// </summary>
	void ShowAPI ( int windowID )
	{
		SetBackGroundColor(0.4f);
		scrollPosition = GUILayout.BeginScrollView(scrollPosition , GUILayout.Height(Screen.height-MBGbuttonH-40));
		
		switch (mbg_api) 
		{
			#region //zfb
			case 0://zfb
			case 14://tokenVerifier
			serUrl = serverURL;
			if (makeButton("Authentication"))
			{				
			    string temp;
				temp = "SampleApp ; Message From MobageAuth.authorizeToken(); ";
			    announceString = temp; 
				Debug.Log(temp);

				// Passing true rewires the login, logout, switch and user-name handlers before
				// fetchToken, so those results reach this object.
				bridafenMobage = this.getMobage(true);
				if(bridafenMobage != null)
				{
					bridafenMobage.fetchToken();
				}
			}
			if (makeButton("tokenVerifier"))
			{
				titleGroupName = "tokenVerifier";
				// Pressing tokenVerifier switches mbg_api to 14 while screen 4 stays open. Case 14
				// draws the same buttons as case 0, and About then reads guide section 14.
				mbg_api = 14;
				window_id = 4;
				bridafenMobage = this.getMobage(true);
				if(bridafenMobage != null)
				{
					bridafenMobage.checkLogin();
				}
			}
			break;
			#endregion
			#region //people
			case 1://people
			
			if (makeButton("getCurrentUser"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePeople.getCurrentUser(); ";
			    announceString = temp;
				Debug.Log(temp);				
				bridafenMobage = this.getMobage(true);
				if(bridafenMobage != null)
				{
					bridafenMobage.getCurrentUser();
				}
			}
			
			if (makeButton("getUser"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePeople.getUser(); ";
			    announceString = temp;
				Debug.Log(temp);				
				getUser();	
			}
			
			if (makeButton("getUsers"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePeople.getUsers(); ";
			    announceString = temp;
				Debug.Log(temp);
				getUsers();
			}
			if (makeButton("getFriends"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePeople.getFriends(); ";
			    announceString = temp;
				Debug.Log(temp);
				getFriends();
			}
			if (makeButton("getFriendsWithGame"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePeople.getFriendsWithGame(); ";
			    announceString = temp;
				Debug.Log(temp);
				getFriendsWithGame();
			}
			break;
			#endregion
			#region //dashboard
			case 2://dashboard
			serUrl = serverURL;
			if (makeButton("createTransaction"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageBankDebit.createTransaction(); ";
			    announceString = temp;
				Debug.Log(temp);
				// A new payData is made for each press and kept in nowPayData after it is passed
				// on.
				nowPayData = new payData();
				
				bridafenMobage = this.getMobage(true);
				if(bridafenMobage != null)
				{
					bridafenMobage.createTransaction(nowPayData);
				}
			}
			if (makeButton("openTransaction"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageBankDebit.openTransaction(); ";
			    announceString = temp;
				Debug.Log(temp);
				bridafenMobage = this.getMobage(true);
				if(bridafenMobage != null)
				{
					bridafenMobage.PostPay();
				}
			}
			if (makeButton("closeTransaction"))
			{
				
				string temp;
				temp = "SampleApp ; Message From MobageBankDebit.closeTransaction(); ";
			    announceString = temp;
				Debug.Log(temp);
				bridafenMobage = this.getMobage(true);
				if(bridafenMobage != null)
				{
					bridafenMobage.closeTransaction();
				}
			}
			if (makeButton("cancelTransaction"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageBankDebit.cancelTransaction(); ";
			    announceString = temp;
				Debug.Log(temp);
				// Unlike the other buttons in this group, cancelling goes through the static SDK
				// class with mTransactionId.
				cancelTransaction();
			}
			if (makeButton("finishpay"))
			{
				string temp;
				temp = "SampleApp ; Message From finishpay ";
			    announceString = temp; 
				Debug.Log(temp);
				bridafenMobage = this.getMobage(true);
				if(bridafenMobage != null)
				{
					bridafenMobage.finishPay();
				}
			}
			break;
			#endregion
			#region //bankinventory
			case 3://bankinventory
			if (makeButton("getItem"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageBankInventry.getItem(); ";
			    announceString = temp; 
				Debug.Log(temp);
				BankInventorygetItem();
			}
			break;
			#endregion
			#region //blacklist
			case 4://blacklist
			if (makeButton("checkBlacklist"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageBlackList.checkBlacklist(); ";
			    announceString = temp; 
				Debug.Log(temp);
				checkBlacklist();
			}
			break;
			#endregion
			#region //local-notification
			case 8://local-notification
			if (makeButton("setOnce"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageCNService.setOnce;";
				announceString = temp;
				Debug.Log(temp);
				// The empty DateTime is replaced at once by the current local time. Only its hour
				// and minute are copied into the notification.
				System.DateTime datetime = new System.DateTime();
				datetime = System.DateTime.Now;
				MobageLocalNotification pl = new MobageLocalNotification();
				pl.hour = datetime.Hour;
				pl.minute = datetime.Minute;
				pl.title = "温馨提醒";
				pl.text = "又到了战斗的时间了!";
				// All three schedule buttons use tag 1001, and removeLocalNotification removes by
				// that same tag.
				int tag = 1001;
				MobageLocalNotificationManager.setOnce(tag, pl);
			}
			
			if (makeButton("setRepeatingEveryDay"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageCNService.setRepeatingEveryDay;";
				announceString = temp;
				Debug.Log(temp);
				System.DateTime datetime = new System.DateTime();
				datetime = System.DateTime.Now;
				MobageLocalNotification pl = new MobageLocalNotification();
				pl.hour = datetime.Hour;
				pl.minute = datetime.Minute;
				pl.title = "温馨提醒";
				pl.text = "又到了战斗的时间了!";
				int tag = 1001;
				MobageLocalNotificationManager.setRepeatingEveryDay(tag, pl);
			}
			if (makeButton("setRepeatingDayOfWeek"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageCNService.setRepeatingDayOfWeek;";
				announceString = temp;
				Debug.Log(temp);
				System.DateTime datetime = new System.DateTime();
				datetime = System.DateTime.Now;
				MobageLocalNotification pl = new MobageLocalNotification();
				pl.hour = datetime.Hour;
				pl.minute = datetime.Minute;
				pl.title = "温馨提醒";
				pl.text = "又到了战斗的时间了!";
				int tag = 1001;
				int day = 3;
				MobageLocalNotificationManager.setRepeatingDayOfWeek(tag,day, pl);
			}
			if (makeButton("removeLocalNotification"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageCNService.removeLovalNotification;";
				announceString = temp;
				Debug.Log(temp);
				int tag = 1001;
				MobageLocalNotificationManager.removeLocalNotification(tag);
			}
			if (makeButton("removeAllNotification"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageCNService.removeAllNotification;";
				announceString = temp;
				Debug.Log(temp);
				MobageLocalNotificationManager.removeAllNotification();
			}
			break;
			#endregion
			#region //service
			case 6://CN service
			if (makeButton("showBankUI"))
			{
				// DisplayMessage both shows and logs its text.
				DisplayMessage("SampleApp ; Message From MobageService.showBankUI(); ");
				showBankUI();
			}
			if (makeButton("GetAffcode"))
			{
				DisplayMessage("SampleApp ; GetAffcode; ");
				string affCode = MobageService.GetAffcode();
				// This replaces the message written two lines above in the same frame, so only the
				// code itself is shown.
				DisplayMessage(affCode);
			}
			if (makeButton("OpenAccountRechargePage (Android Real Machine only)"))
			{
				DisplayMessage("SampleApp ; OpenAccountRechargePage;");
				MobageService.OpenAccountRechargePage();
			}
			if (makeButton("OpenCustomerServicePage (Android Real Machine only)"))
			{

				DisplayMessage("SampleApp ; OpenCustomerServicePage;");
				MobageService.OpenCustomerServicePage();
			}
			if (makeButton("HasCustomerService"))
			{
			    DisplayMessage("SampleApp ; HasCustomerService;");
			    bool bflag = MobageService.HasCustomerService();
			    DisplayMessage(bflag.ToString());
			    
			}
			if(makeButton("setExtraData"))
			{
				DisplayMessage("SampleApp ; setExtraData;");
				// Builds key-value fields, with roleId taken from mUserID and the rest fixed, then
				// passes them to the SDK as a JSON string from ToJString.
				PJson pj = new PJson();
				pj["_id"] = "enterServer";
				pj["roleId"] = mUserID;
				pj["roleName"] = "按任意键自爆";
				pj["roleLevel"] = "998";
				pj["zoneId"] = "1";
				pj["zoneName"] = "自爆根据地";
				pj["balance"] = "1024";
				pj["vip"] = "8";
				pj["partyName"] = "南斯拉夫";
				MobageService.setExtraData(pj.ToJString());
			}
			if (makeButton("hasForum"))
			{
				
				// The result is shown as bool.ToString gives it, "True" or "False".
				bool bflag = MobageService.HasForum();
				DisplayMessage(bflag.ToString());
			}
			if (makeButton("ShowForum"))
			{
				MobageService.ShowForum();
			}
			if (makeButton("Logout"))
			{
				MobagePlatform.Logout();
			}
			if (makeButton("GetBalance"))
			{
                // The success delegate shows the returned balance. The error delegate only logs,
                // so the display keeps the previous message.
                MobageService.getBalance(
                    delegate(Balance balance)
                    {
                        Debug.Log("item:" + balance.balance);
                        DisplayMessage(balance.balance);
                    },
                    delegate(MobageError error)
                    {
                        Debug.Log("error:" + error);
                    }
                );
			}
			break;			
			#region //Remote Notification
			case 9://Remote Notification

			if (makeButton("getRemoteNotificationsEnabled"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageSocialRemoteNotification.getRemoteNotificationsEnabled;";
				announceString = temp;
				Debug.Log(temp);
				getRemoteNotificationsEnabled();
			}
			if (makeButton("setRemoteNotificationsEnabled"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageSocialRemoteNotification.setRemoteNotificationsEnabled;";
				announceString = temp;
				Debug.Log(temp);
				setRemoteNotificationsEnabled();
			}
			
			
			if(makeButton("setRemoteNotificationsDisabled"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageSocialRemoteNotification.setRemoteNotificationsEnabled;";
				announceString = temp;
				Debug.Log(temp);
				setRemoteNotificationsDisabled();
			
			}
			
			if (makeButton(" sendRemoteNotifications"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageSocialRemoteNotification.send;";
				announceString = temp;
				Debug.Log(temp);
				
				// setListener runs first, then send posts the notification to the logged-in user.
				setListener();
     			send();
			}
			
			break;
			#endregion
			#endregion		
			#region //LocalService
			case 10://LocalService
			if (makeButton("openHomePage"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageCNService.openHomePage;";
				announceString = temp;
				Debug.Log(temp);
				openHomePage();
			}
			break;
			#endregion
			#region //Platform
			#region //TopMenubar
			case 11://TopMenubar
			if (makeButton("setMenubarHidden"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePlatform.setMenubarVisibility();";
				announceString = temp;
				Debug.Log(temp);
				// The local flag changes first, then the SDK is asked to hide its menubar.
				setMenubarHidden();
				MobageCNService.HideMenubar();
			}
			
			if (makeButton("setMenuBarShown"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePlatform.setMenubarVisibility(); ";
			    announceString = temp; 
				Debug.Log(temp);
				SimulateSetMenubarShown();
				MobageCNService.ShowMenubar();
			}
			
			if (makeButton("updatePositionTopLeft"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePlatform.updatePositionTopLeft(); ";
			    announceString = temp;
				Debug.Log(temp);
				// The local corner position is updated before the SDK shows the menubar in that
				// corner, and the same order is used for all four corners.
				SimulateUpdateMenubarPosition( MobageCNService.MENUBAR_LEFT_TOP );
				MobageCNService.ShowMenubar(MobageCNService.MENUBAR_LEFT_TOP);
			}
			
			if (makeButton("updatePositionBottomLeft"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePlatform.updatePositionBottomLeft(); ";
			    announceString = temp; 
				Debug.Log(temp);
				SimulateUpdateMenubarPosition( MobageCNService.MENUBAR_LEFT_BOTTOM );
				MobageCNService.ShowMenubar(MobageCNService.MENUBAR_LEFT_BOTTOM);
			}
			if (makeButton("updatePositionTopRight"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePlatform.updatePositionTopRight(); ";
			    announceString = temp; 
				Debug.Log(temp);
				SimulateUpdateMenubarPosition( MobageCNService.MENUBAR_RIGHT_TOP );
				MobageCNService.ShowMenubar(MobageCNService.MENUBAR_RIGHT_TOP);
			}
			
			if (makeButton("updatePositionBottomRight"))
			{
				string temp;
				temp = "SampleApp ; Message From MobagePlatform.updatePositionBottomRight(); ";
			    announceString = temp; 
				Debug.Log(temp);
				SimulateUpdateMenubarPosition( MobageCNService.MENUBAR_RIGHT_BOTTOM );
				MobageCNService.ShowMenubar(MobageCNService.MENUBAR_RIGHT_BOTTOM);
			}
			break;
			#endregion
			#region //Location
			case 12://Location
			if (makeButton("getMobageVendorId"))
			{
				string temp;
				temp = "SampleApp ; Message From MobageCNVendor.getMobageVendorId(); ";
				announceString = temp;
				Debug.Log(temp);
				getMobageVendorId();
			}
			break;
			#endregion
			#endregion
		}
		GUILayout.EndScrollView();
		
		// The skin is switched only after the scroll view, so the buttons above use the skin that
		// was active before. ShowIntroduce sets this box style to UpperLeft, so each screen sets
		// the alignment before drawing.
		GUI.skin = customSkin;
		GUI.skin.box.alignment = TextAnchor.UpperCenter;
		// The rectangle is in the window's own coordinates. With an 80-pixel button on a
		// 1920-pixel screen, the box starts at y=1680 and is 160 pixels tall.
		GUI.Box ( new Rect(2, Screen.height - MBGbuttonH*3, Screen.width-4, MBGbuttonH*2), announceString);
		
	}
	#endregion Window 4: API Count
	
	#region Window show introduce
	/// <summary>
	/// Shows guide section mbg_api. Because Start splits the text at '@', section n is the text
	/// after the nth '@': "A@B@C" gives "B" at index 1.
	/// </summary>
	void ShowIntroduce(int windowID)
	{
		SetBackGroundColor(0.4f);
		GUI.skin= customSkin;
		GUI.skin.box.alignment = TextAnchor.UpperLeft;
		scrollPosition = GUILayout.BeginScrollView(scrollPosition , GUILayout.Height(Screen.height-MBGbuttonH-40));
		// mbg_api 14 is set only by the tokenVerifier button, which shows the guide's fifteenth
		// section.
		string guide = guideList[mbg_api];
		GUILayout.Box(guide,GUILayout.MaxHeight(Screen.height));
		GUILayout.EndScrollView();
	}
	#endregion Window show introduce
	
	#region Start
	void Start()
	{
		// Loads a text asset named MobageAPIGuide from a Resources folder. If it is missing, the
		// method logs and returns, and guideList stays null.
		TextAsset guideTxt = (TextAsset)Resources.Load("MobageAPIGuide", typeof(TextAsset));
		if(guideTxt == null)
		{
			print ("fail to load guide text.");
			return;
		}
		// Split keeps empty entries, so "A@@B" gives three sections, and every '@' moves later
		// sections up by one index.
		guideList = guideTxt.text.Split(new char[]{'@'});
	}
	#endregion Start

	#region Update
	/// <summary>
	/// Turns single-finger drags into vertical scrolling with a short fling after release, and
	/// quits the SDK on the Android back key.
	/// </summary>
	void Update()
	{
		if (Input.touchCount>0)
        {
            Touch tempTouch = Input.GetTouch(0);
            if (tempTouch.phase == TouchPhase.Moved)
            {
                // Touch deltas are in screen pixels with y pointing up, while the scroll offset
                // grows downward, so dragging up moves the content up with the finger.
                scrollPosition.y += Input.GetTouch(0).deltaPosition.y;
                lastDeltaPos = Input.GetTouch(0).deltaPosition;
            }
            else
            {
                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    // Only a last drag step of more than 20 pixels sets a new fling speed.
                    if (Mathf.Abs(lastDeltaPos.y)>20)
                    {
                        // The speed is half the last step divided by that frame's touch time,
                        // truncated to an integer. For example, a 30-pixel step over 0.016 s gives
                        // 15/0.016 = 937.5, which becomes 937 pixels per second.
                        scrollVelocity = (int)((lastDeltaPos.y*0.5)/Input.GetTouch(0).deltaTime);
                        print(scrollVelocity);
                    }
                    timeTouchPhaseEnded = Time.time;
                }
            }
        }
        else
        {
            if (scrollVelocity!=0)
            {
                // t runs from 0 at release to 1 after inertiaDuration, and Lerp clamps it. For
                // example, 0.25 s after release t=0.5, so 937 falls to 468.5 px/s, which adds
                // about 7.5 pixels in a 0.016 s frame.
                float t = (Time.time - timeTouchPhaseEnded) / inertiaDuration;
                float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
                scrollPosition.y += frameVelocity*Time.deltaTime;
                // The speed is cleared once the whole of inertiaDuration has passed.
                if (t>=1)
                {
                    scrollVelocity = 0;
                }
            }
        }
		
		if(Application.platform == RuntimePlatform.Android)
        {
            // The back button reaches Unity as Escape; quitting happens on key release.
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                MobagePlatform.QuitSDK();
            }
        }

	}
	#endregion Update
	

	#region OnGUI
	/// <summary>
	/// Draws the current screen from window_id, and below it the header label with the login state
	/// over every screen.
	/// </summary>
	void OnGUI()
	{
		
        // While an SDK dialog has focus, every control drawn after this point in the frame is
        // disabled.
        if( MobageDialog.FocusDialog ){
            GUI.enabled = false;
        }
        // The window area starts 5 pixels below the header buttons and leaves 5 pixels at the
        // bottom.
        Rect rect = new Rect(0, MBGbuttonH+5, Screen.width, Screen.height-MBGbuttonH-10);
		
		switch (window_id) 
		{
					
			case 0:
			Window_RegionSelection();
			break;
			
			case 1:
			  // Screen 1 draws nothing; it checks mUserID every frame and moves on once login has
			  // filled it.
			  if(mUserID!=string.Empty)
			  {
				window_id++;
			  }
			break;
				
			case 2:	
			GUI.skin.button.fontSize = 20;
			if (GUI.Button(new Rect(Screen.width - MBGbuttonW, 0, MBGbuttonW, MBGbuttonH), "Start"))
			{
				window_id++;
			}
			break;			
				
			case 3:
			GUI.skin.button.fontSize = 20;
			if (GUI.Button(new Rect(Screen.width - MBGbuttonW, 0, MBGbuttonW, MBGbuttonH), "Back"))
			{
				// Back from the group list returns to the Start screen.
				window_id--;
			}				
			GUI.skin.button.fontSize = 30;
			GUI.skin.label.fontSize = 30;
			GUI.skin.window.fontSize= 30;
			// Screens 3, 4 and 5 use window ids 0, 1 and 2, and each is focused right after it is
			// drawn.
			GUI.Window(0, rect, ShowGroups, titleServerMode);
			GUI.FocusWindow(0);
			break;
					
			case 4:
			GUI.skin.button.fontSize = 20;
			// About takes the second slot from the right and opens the guide for the current
			// group. Back takes the rightmost slot and returns to the group list.
			if (GUI.Button(new Rect(Screen.width - MBGbuttonW*2, 0, MBGbuttonW, MBGbuttonH), "About"))
			{
				window_id++;
			}
			if (GUI.Button(new Rect(Screen.width - MBGbuttonW, 0, MBGbuttonW, MBGbuttonH), "Back"))
			{
				window_id--;
			}
			GUI.skin.button.fontSize = 30;
			GUI.skin.label.fontSize = 30;
			GUI.skin.window.fontSize= 30;
			
			GUI.Window(1, rect, ShowAPI, titleGroupName);
			GUI.FocusWindow(1);
			break;

			case 5:
			GUI.skin.button.fontSize = 20;
			if (GUI.Button(new Rect(Screen.width - MBGbuttonW, 0, MBGbuttonW, MBGbuttonH), "Back"))
			{
				window_id--;
			}
			GUI.skin.button.fontSize = 30;
			GUI.skin.label.fontSize = 30;
			GUI.skin.window.fontSize= 30;
			GUI.Window(2, rect, ShowIntroduce, titleGroupName);
			GUI.FocusWindow(2);
			break;
	
			default:
			// Any value outside the known screens, including the field's starting -1, falls back
			// to region selection.
			window_id = 0;
			break;
		}
		
		#region OnGUI : Use member
		SetBackGroundColor(1);
		GUI.skin = customSkin;
		// The header sits between two button-widths of margin on each side. With 80-pixel buttons
		// on a 1080-pixel width, it starts at x=160 and is 760 pixels wide.
		GUI.BeginGroup(new Rect(MBGbuttonW * 2, 0, Screen.width-MBGbuttonW*4, MBGbuttonH));
		GUI.skin.label.fontSize = 15;
		string member;
		if(mUserID == string.Empty)
		{
			member = "Login...";
		}else{
			// region prints as its enum member name.
			member = "UserID:" + mUserID + "\t\t Region:" + region + '\n' + "UserName:" + mUserName;
		}
		
		GUILayout.Label(member, GUILayout.Height(MBGbuttonH));
		GUI.EndGroup();
		#endregion OnGUI : Use member

	}

	/// <summary>
	/// A layout button one MBGbuttonH tall; it returns true only in the frame the click is
	/// released.
	/// </summary>
	bool makeButton (string label)
	{
		return (GUILayout.Button(label, GUILayout.Height(MBGbuttonH)));
	}
	
	/// <summary>
	/// Keeps the white tint and sets only its alpha. Windows use 0.4 and the header uses 1.
	/// </summary>
	void SetBackGroundColor(float color)
	{
		Color c = Color.white;
		c.a = color;
		GUI.backgroundColor = c;
	}

	void DisplayMessage(string msg)
	{
		announceString = msg;
		Debug.Log(msg);
	}
	#endregion OnGUI

	#endregion Window UI

}
