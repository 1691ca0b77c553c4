/*
 * Homes on a target item, knocks it off the track on reaching it and destroys itself; it also
 * destroys itself once the target is gone.
 */
using UnityEngine;

/// <summary>
/// 导弹追踪物件: 命中时把它击飞, 然后销毁自己.
/// </summary>
public class MissileFlyControl : MonoBehaviour
{
	private ScenceInteractItem target;
	// 每米飞行的秒数
	private float step;

	public void FollowMove(ScenceInteractItem target, float step)
	{
		this.target = target;
		this.step = step;
	}

	void Update()
	{
		if (target)
		{
			// step is seconds per unit, so speed is 1/step: step 0.05 moves 20 units per second.
			transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime / step);
			if (Vector3.Distance(transform.position, target.transform.position) > 0.1f)
			{
				return;
			}
			PathMoveControl.FlyOff(target.gameObject, true);
		}
		Destroy(gameObject);
	}
}
