/*
 * Error and success delegates; success delivers the response as a string.
 */
namespace RemoteNotificationSendCallBackLib {
	public delegate void OnError(MobageError err);
	public delegate void OnSuccess(string response);
}
