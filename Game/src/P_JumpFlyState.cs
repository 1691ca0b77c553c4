/*
 * Plays the jump-fly animation on entry and returns to the run animation once jumpTime seconds
 * pass.
 */
using UnityEngine;

/// <summary>
/// 跳飞状态(8): 跳飞动画播放 jumpTime 秒后回到奔跑动画.
/// </summary>
public class P_JumpFlyState : FSMState<PlayerBehaviour>
{
	public float jumpTime = 0f;
	private float time;

	public P_JumpFlyState(long id)
		: base(id)
	{
	}

	public override void Enter(PlayerBehaviour owner)
	{
		time = 0f;
		owner.GetComponent<PlayerAnimationController>().JumpFlyAnimation();
	}

	public override void Run(PlayerBehaviour owner)
	{
		// Fires once per Enter: with jumpTime 0.5 and 0.02-second frames, the 25th frame crosses
		// it.
		if (time < jumpTime && (time += Time.deltaTime) >= jumpTime)
		{
			owner.GetComponent<PlayerAnimationController>().RunAnimation();
		}
	}
}
