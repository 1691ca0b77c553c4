/*
 * Puts the local player into state 14 for the item's simpleData seconds; the value must parse as a
 * number.
 */
using UnityEngine;

/// <summary>
/// 穿越通道: 让本地玩家进入穿越状态(14), 持续物件 simpleData 秒后回到奔跑.
/// </summary>
public class TransportControl : MonoBehaviour
{
	public void InitTransport()
	{
		PlayerBehaviour pb = GameFlow.Instance.LocalPlayerObj.GetComponent<PlayerBehaviour>();
		pb.SetState(14);
		CustomerUpdateMono.Instance.SetTimer(float.Parse(GetComponent<ScenceInteractItem>().InnerData.simpleData), delegate
		{
			// The check leaves alone any state entered meanwhile, such as death.
			if (pb.CurrentState == 14)
			{
				pb.SetState((long)GameStatus.SPEED);
			}
		});
	}
}
