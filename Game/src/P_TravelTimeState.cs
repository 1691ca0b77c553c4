using UnityEngine;

/// <summary>
/// 穿越状态(14): 玩家以 speed 向前移动; 由 TransportControl 计时结束.
/// </summary>
public class P_TravelTimeState : FSMState<PlayerBehaviour>
{
	public float speed = 12f;

	public P_TravelTimeState(long id)
		: base(id)
	{
	}

	public override void Run(PlayerBehaviour owner)
	{
		owner.PawnControl.MoveDefault(speed * Time.deltaTime);
	}
}
