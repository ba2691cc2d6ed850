/*
 * A single success delegate that hands over a MobageRemoteNotificationPayload; this namespace
 * declares no error delegate.
 */
namespace RemoteNotificationHandlerCallBackLib {
	public delegate void OnSuccess(MobageRemoteNotificationPayload payload);
}
