using UnityEngine;

/// <summary>
/// 镜头动画: 沿路径移动; 其间跟随相机停下, 走完后再跟随目标.
/// </summary>
public class CameraControl : PathFollowControl
{
	void Awake()
	{
		GetComponent<FollowCameraBase>().enabled = false;
	}

	void OnDestroy()
	{
		GetComponent<FollowCameraBase>().enabled = true;
	}
}
