/*
 * Moves its object along a path with a PathMoveControl and removes this component when the path
 * ends, which subclasses can react to in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCommon;

/// <summary>
/// 沿路径移动自身的控件的基类(攀爬墙, 黑洞, 锁链, 镜头): 走完后移除自己.
/// </summary>
public class PathFollowControl : MonoBehaviour
{
	public float speed = 10f;

	/// <summary>
	/// 沿物件的移动路径(IIParam_Move)走; 没有路径则直接结束.
	/// </summary>
	public void Begin(ScenceInteractItem item)
	{
		// The points are in the item's local space, so they are converted with the item's
		// transform, not this object's.
		IIParam_Move param = item.InnerData.GetParam<IIParam_Move>();
		if (param == null)
		{
			Destroy(this);
			return;
		}
		Begin(Helper.ToWorldPoints(item.transform, Helper.ToUnityVector3List(param.points)));
	}

	public void Begin(List<Vector3> points)
	{
		gameObject.AddComponent<PathMoveControl>().MoveWorldBySpeed(speed, points, () => Destroy(this), false);
	}
}
