using System;
using UnityEngine;

/// <summary>
/// 让玩家向前(+z)奔跑: 活着且不在穿越状态(14)时每秒 moveSpeed 米, 每一步通知 OnMoveDelta.
/// </summary>
public class PawnControl : MonoBehaviour
{
	public float moveSpeed = 6f;
	public Action<Vector3> OnMoveDelta;

	private PlayerBehaviour pb;

	void Awake()
	{
		pb = GetComponent<PlayerBehaviour>();
	}

	void Update()
	{
		if (pb.CurrentState != (long)PlayerStateID.DEAD && pb.CurrentState != 14)
		{
			MoveDefault(moveSpeed * Time.deltaTime);
		}
	}

	/// <summary>
	/// 向前移动 distance 米.
	/// </summary>
	public void MoveDefault(float distance)
	{
		Vector3 step = Vector3.forward * distance;
		transform.position += step;
		if (OnMoveDelta != null)
		{
			OnMoveDelta(step);
		}
	}
}
