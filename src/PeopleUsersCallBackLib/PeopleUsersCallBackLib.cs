/*
 * Error and success delegates; success delivers a MobageUser list plus a MobageResult.
 */
using System.Collections.Generic;

namespace PeopleUsersCallBackLib {
	public delegate void OnError(MobageError err);
	public delegate void OnSuccess(List<MobageUser> users, MobageResult result);
}
