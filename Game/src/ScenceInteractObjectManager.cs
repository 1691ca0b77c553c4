/*
 * Builds item objects from a type and a position. Each gets layer 10, a trigger box collider and a
 * ScenceInteractItem holding its type and model id. Each also records the scene root that is
 * current when it is created.
 */
using UnityEngine;
using GameCommon;

/// <summary>
/// 创建场景物件: 第 10 层, 带触发碰撞体, 属于当前场景.
/// </summary>
public class ScenceInteractObjectManager
{
	public static readonly ScenceInteractObjectManager Instance = new ScenceInteractObjectManager();

	// OnGetItem 处理的道具
	private static readonly InteractItemType[] powerUps =
	{
		InteractItemType.Magnet, InteractItemType.energyDetect, InteractItemType.Shield, InteractItemType.strongShield,
		InteractItemType.upSpeed, InteractItemType.Jbox_speedup, InteractItemType.fall, InteractItemType.EnergyProp,
	};

	public ScenceInteractItem CreatItem(InteractItemType type, Vector3 pos, int modelId)
	{
		GameObject go = new GameObject(type.ToString());
		// Layer 10 is the layer the magnet and full-screen-coin scans look for.
		go.layer = 10;
		go.transform.position = pos;
		go.AddComponent<BoxCollider>().isTrigger = true;
		ScenceInteractItem item = go.AddComponent<ScenceInteractItem>();
		item.InnerData.type = type;
		item.InnerData.modelId = modelId;
		item.sRoot = SceneAssetManager.Instance.SceneRootNow;
		// 穿越通道的预制体带有 TransportControl
		if (type == InteractItemType.trageenway)
		{
			go.AddComponent<TransportControl>();
		}
		return item;
	}

	public ScenceInteractItem CreateRandomItem(Vector3 pos)
	{
		// Random.Range with int bounds excludes the upper bound, so each of the eight power-ups
		// has a 1 in 8 chance.
		return CreatItem(powerUps[Random.Range(0, powerUps.Length)], pos, -1);
	}
}
