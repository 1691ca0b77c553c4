/*
 * Wraps the player's state machine: Update runs the current state, and PawnControl reads
 * CurrentState and stops its default run in states 5 and 14. Dead sets state 5 and plays the death
 * sound; EatCoin passes the score to the main UI.
 */
using UnityEngine;
using GameCommon;

/// <summary>
/// 本地玩家: 玩家状态机(8 跳飞, 14 穿越, 其余状态只有 id), 死亡, 吃金币, 换模型.
/// </summary>
public class PlayerBehaviour : UnitBehaviour
{
	public bool RelayOrGhostState = false;
	// 没有宠物时为 null
	public PetBehaviour[] FollowPets = null;
	public BossBehaviour FightingBoss;

	private GameObject model;
	private FSMStateMachine<PlayerBehaviour> fsm;

	void Awake()
	{
		// The machine starts in SPEED (1), which has no state object, so Run does nothing until
		// state 8 or 14 is set.
		this.fsm = new FSMStateMachine<PlayerBehaviour>(this, (long)GameStatus.SPEED, new P_JumpFlyState(8), new P_TravelTimeState(14));
	}

	void Update()
	{
		this.fsm.Run();
	}

	public override long CurrentState { get { return this.fsm.CurrentState; } }

	public PawnControl PawnControl { get { return GetComponent<PawnControl>(); } }

	public void SetState(long id)
	{
		this.fsm.SetState(id);
	}

	public FSMState<PlayerBehaviour> GetState(long id)
	{
		return this.fsm.GetState(id);
	}

	public void Dead()
	{
		SetState((long)PlayerStateID.DEAD);
		AudioController.Instance.Play(SoundID.Dead);
	}

	public void EatCoin(ScenceInteractItem item, int score)
	{
		UIManager.UIEventNotify(UIEventType.ShowPoints, score);
	}

	/// <summary>
	/// 换成该名字的模型(子物体).
	/// </summary>
	public void ChangePlayerModel(string modelName)
	{
		// The old model is destroyed, and an empty child named modelName replaces it at the
		// player's position.
		if (this.model)
		{
			Destroy(this.model);
		}
		this.model = new GameObject(modelName);
		this.model.transform.position = transform.position;
		this.model.transform.parent = transform;
	}
}
