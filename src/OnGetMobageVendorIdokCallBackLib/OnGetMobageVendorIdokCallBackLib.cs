/*
 * Delegate pair: OnError receives a MobageError, OnSuccess a response string.
 */
namespace OnGetMobageVendorIdokCallBackLib {
	public delegate void OnError(MobageError err);
	public delegate void OnSuccess(string response);
}
