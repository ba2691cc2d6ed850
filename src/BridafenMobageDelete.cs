/*
 * Static facade that creates one persistent BridafenMobage on a GameObject named MobageCallback
 * and forwards game calls to it. checkAndinit must run first: it builds the object, initializes
 * the SDK for the CN region and sets _IsClone so later calls skip creation. The forwarding methods
 * check the static reference for null and do nothing, or return a default, before init. The pay,
 * testSwitch, testSDKComplele and testNet helpers drive the flows with fixed data.
 */
using System;
using UnityEngine;

public class BridafenMobageDelete : MonoBehaviour
{
    /// <summary>
    /// Set true by checkAndinit; the Start of any BridafenMobageDelete component sets it back to
    /// false.
    /// </summary>
    public static bool _IsClone;

    public static GameObject mobSDK;

    public static BridafenMobage bridafenMobage;

    private void Start()
    {
        BridafenMobageDelete.mobageLog("BridafenMobageDelete Start");
        BridafenMobageDelete._IsClone = false;
    }

    public static void ShowGalnovoLogo()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.ShowGalnovoLogo();
        }
    }

    public static void HideGalnovoLogo()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.HideGalnovoLogo();
        }
    }

    public static void ShowForum()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.ShowForum();
        }
    }

    /// <summary>
    /// Returns false before init.
    /// </summary>
    public static bool canHideLogo()
    {
        bool result = false;
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            result = BridafenMobageDelete.bridafenMobage.canHideLogo;
        }
        return result;
    }

    public static void logout(bool isQuick)
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            if (isQuick)
            {
                BridafenMobageDelete.bridafenMobage.mobageQuickLogout();
            }
            else
            {
                BridafenMobageDelete.bridafenMobage.mobageLoginOut();
            }
        }
    }

    /// <summary>
    /// Returns true before init, so callers see an uninitialized state as a first login.
    /// </summary>
    public static bool isFirstLogin()
    {
        bool result = true;
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            result = BridafenMobageDelete.bridafenMobage.isfirstLogin;
        }
        return result;
    }

    public static bool checkAndinit()
    {
        bool result = false;
        if (!BridafenMobageDelete._IsClone)
        {
            BridafenMobageDelete.tempmsg = "init";
            BridafenMobageDelete.mobageLog(BridafenMobageDelete.tempmsg);
            result = true;
            BridafenMobageDelete.mobSDK = new GameObject();
            BridafenMobageDelete.mobSDK.name = "MobageCallback";
            BridafenMobageDelete.mobSDK.AddComponent<MobageCallback>();
            BridafenMobageDelete.bridafenMobage = BridafenMobageDelete.mobSDK.AddComponent<BridafenMobage>();
            BridafenMobageDelete.bridafenMobage.InitMobageSDK(MBG_REGION.MBG_REGION_CN);
            // Both the object and the component are kept across scene loads, so login and payment
            // state survive scene changes.
            UnityEngine.Object.DontDestroyOnLoad(BridafenMobageDelete.mobSDK);
            UnityEngine.Object.DontDestroyOnLoad(BridafenMobageDelete.bridafenMobage);
            BridafenMobageDelete._IsClone = true;
        }
        else
        {
            result = false;
            BridafenMobageDelete.tempmsg = "not need init";
            BridafenMobageDelete.mobageLog(BridafenMobageDelete.tempmsg);
        }
        return result;
    }

    public static void startLogin()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.mobageLogin();
        }
    }

    public static void QuitGame()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.mobageQuit();
        }
    }

    /// <summary>
    /// Looks the component up by object name instead of using the static field, so it returns null
    /// when no active object with that name exists.
    /// </summary>
    public static BridafenMobage getMobage()
    {
        BridafenMobage result = null;
        GameObject gameObject = GameObject.Find("MobageCallback");
        if (gameObject != null)
        {
            result = gameObject.GetComponent<BridafenMobage>();
        }
        return result;
    }

    /// <summary>
    /// Simulates the platform logout callback, which quits the SDK and then notifies
    /// eventPlatformLogoutComplete.
    /// </summary>
    public static void testSwitch()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.onPlatformLogoutComplete();
        }
    }

    /// <summary>
    /// Simulates login completion with a fixed user id, which fetches the profile and arms token
    /// fetching.
    /// </summary>
    public static void testSDKComplele()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.LoginComplete("aaa");
        }
    }

    public static bool isLoginFinish()
    {
        bool result = false;
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            result = BridafenMobageDelete.bridafenMobage.isLoginFinish;
        }
        return result;
    }

    /// <summary>
    /// Starts a purchase of a fixed test item with price 1 through the full createTransaction
    /// chain.
    /// </summary>
    public static void pay()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            payData payData = new payData();
            payData.item_id = "test_item_1_flag";
            payData.item_price = 1;
            payData.item_name = "test_item_1_name";
            payData.description = "desc===test_item_1===desc";
            payData.imageUrl = "https://www.baidu.com/img/bd_logo1.png";
            BridafenMobageDelete.bridafenMobage.createTransaction(payData);
        }
    }

    /// <summary>
    /// Adds a fixed prefix so messages from this code can be filtered in the log.
    /// </summary>
    public static void mobageLog(string msg)
    {
        msg = "91BridafenMobage:" + msg;
        Debug.Log(msg);
    }

    public static void testNet()
    {
        if (BridafenMobageDelete.bridafenMobage != null)
        {
            BridafenMobageDelete.bridafenMobage.Test();
        }
    }

    /// <summary>
    /// Holds the last message that checkAndinit logged.
    /// </summary>
    public static string tempmsg = string.Empty;
}
