/*
 * Entering endless mode moves the player to the inherited start position and loads every Normal
 * scene segment, with no completion callback.
 */
using UnityEngine;
using GameCommon;

/// <summary>
/// 无尽模式: 玩家放到起点, 加载普通场景组.
/// </summary>
public class G_EndlessMode : G_BaseMode
{
	public G_EndlessMode(long id)
		: base(id)
	{
	}

	public override void Enter(GameFlow owner)
	{
		base.Enter(owner);
		pb = owner.LocalPlayerObj.GetComponent<PlayerBehaviour>();
		pb.transform.position = startPos;
		SceneAssetManager.Instance.LoadSceneGroup(SceneData.SceneType.Normal, null);
	}
}
