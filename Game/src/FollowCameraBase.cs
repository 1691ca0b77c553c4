/*
 * Places its object at the target's position plus a fixed world offset, 2 up and 4 back, each
 * frame without rotating it; SetCamera_Boss retargets the shared camera.
 */
using UnityEngine;

/// <summary>
/// 跟随相机: 保持在目标后上方.
/// </summary>
public class FollowCameraBase : MonoBehaviour
{
	public Transform target;
	public Vector3 offset = new Vector3(0f, 2f, -4f);
	public bool targetTurboMode = false;

	void Update()
	{
		if (target)
		{
			transform.position = target.position + offset;
		}
	}

	public static void SetCamera_Boss(Transform target)
	{
		RuntimeGlobalValue.FollowCamera.target = target;
	}
}
