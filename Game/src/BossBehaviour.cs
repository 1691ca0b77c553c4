/*
 * Holds a boss's state; RemoveBoss clears the player's link to the boss, then destroys the boss
 * object.
 */
using UnityEngine;

/// <summary>
/// Boss.
/// </summary>
public class BossBehaviour : MonoBehaviour
{
	public enum eBossState
	{
		Idle,
		Death,
	}

	public eBossState State = eBossState.Idle;

	public void RemoveBoss(PlayerBehaviour pb)
	{
		pb.FightingBoss = null;
		Destroy(gameObject);
	}
}
