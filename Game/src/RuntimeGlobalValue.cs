using UnityEngine;

public static class RuntimeGlobalValue
{
	/// <summary>
	/// Set by GameFlow.Start; null before then.
	/// </summary>
	public static GameObject FollowCameraObj;
	public static FollowCameraBase FollowCamera;
}
