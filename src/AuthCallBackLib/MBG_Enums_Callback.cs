/*
 * Shared declarations for an SDK wrapper: region and server enums, an API group list, a scene
 * window list, and one namespace per asynchronous call. Each namespace holds the success, error or
 * cancel delegates that call accepts. Names such as OnError and OnSuccess repeat across
 * namespaces, so with several of them imported by the using directives above, an unqualified name
 * can be ambiguous here.
 */
using System.Collections.Generic;
using AuthCallBackLib;
using BankInventryCallBackLib;
using BankTranCmpCallBackLib;
using BankTranDlgCmpCallBackLib;
using BlacklistCallBackLib;
using BalanceButtonCallBackLib;
using AddLoginCallBackLib;

/// <summary>
/// Values are implicit, so US is 0 and TW is 3; reordering changes them.
/// </summary>
public enum MBG_REGION{ 	
		MBG_REGION_US,	//!< アメリカ region.
		MBG_REGION_JP,	//!< 日本region.
		MBG_REGION_CN,	//!< 中国region.
		MBG_REGION_TW	//!< 台湾region.
};

/// <summary>
/// Implicit numbering gives sandbox 0 and production 1.
/// </summary>
public enum MBG_SERVER_TYPE
{
	MBG_SANDBOX,	///!< 先行版SNSサーバ.
	MBG_PRODUCTION	///!< 製品版SNSサーバ.
}

/// <summary>
/// Has no access modifier, so it is internal to its assembly, as is WindowID.
/// </summary>
enum APIGroup
{
	AuthorizeToken,
	People,
	BankDebit,
	BankInventory,
	Blacklist,
	Appdata,
	Service,
	Leaderboard,
	LocalNotification,
	RemoteNotification,
	LocalService,
	TopMenubar,
	Location,
	MBG_Textdata,
	tokenVerifier,
}

namespace AuthCallBackLib
{
	public delegate void OnSuccess(string verifier);
	public delegate void OnError(MobageError err);
}

namespace AddLoginCallBackLib
{
	public delegate void onError(MobageError err);
	public delegate void onCancel();
	public delegate void onLoginRequired();
	public delegate void onLoginComplete(string userid);
}

namespace AddDashBoardCallBackLib
{
	public delegate void OnError(MobageError err);
	public delegate void OnDis();
}

namespace BankInventryCallBackLib
{
	public delegate void OnSuccess(MobageItemData item);
	public delegate void OnError(MobageError err);
}
	
namespace BankTranCmpCallBackLib
{
	public delegate void OnSuccess(MobageTransaction transaction);
	public delegate void OnError(MobageError err);
}

namespace BankTranDlgCmpCallBackLib
{
	public delegate void OnCancel();
	public delegate void OnError(MobageError err);
	public delegate void OnSuccess(MobageTransaction transaction);
}
	
namespace BlacklistCallBackLib
{
	/// <summary>
	/// Success receives the listed users as strings plus a result object.
	/// </summary>
	public delegate void OnSuccess(
			List<string> listedUsers,
			MobageResult result);
	
	public delegate void OnError(MobageError err);
}

namespace BalanceButtonCallBackLib
{
	public delegate void OnSuccess(Balance item);
	public delegate void OnError(MobageError err);
}

namespace BalanceDialogCompleteCallBackLib
{
	public delegate void onDismiss();
}

namespace DialogCompleteCallBackLib
{
	public delegate void onDismiss();
}
/// <summary>
/// Generic delegate that turns a CoroutineData of T into an IEnumerator to run as a coroutine.
/// </summary>
public delegate System.Collections.IEnumerator MonitorCoroutine<T>(CoroutineData<T> data);

//////////
// シーン
//////////
/// <summary>
/// Scene window identifiers.
/// </summary>
enum WindowID
{
	Win_SelectRegion,   // 地域選択
	Win_WaiteLoging,	// ローディング画面
	Win_Collapse,		// 折りたたみ
	Win_Group,
	Win_API,
	Win_Intro,
}
