/*
 * Error and success delegates; success reports the canBeNotified setting as a bool.
 */
namespace RemoteNotificationGetEnableCallBackLib {
	public delegate void OnError(MobageError err);
	public delegate void OnSuccess(bool canBeNotified);
}
