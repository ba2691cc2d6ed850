/*
 * Error and success delegates; success takes no arguments and only signals completion.
 */
namespace RemoteNotificationSetEnableCallBackLib {
	public delegate void OnError(MobageError err);
	public delegate void OnSuccess();
}
