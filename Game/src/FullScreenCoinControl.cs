/*
 * On its first frame turns every listed obstacle item within 20 units into gold, then removes
 * itself, so the change happens once.
 */
using UnityEngine;
using GameCommon;

/// <summary>
/// 全屏金币: 一次性把 20 米内的障碍变成金币.
/// </summary>
public class FullScreenCoinControl : MonoBehaviour
{
	// 变身控件扫描的障碍类型
	private static readonly InteractItemType[] obstacles =
	{
		InteractItemType.roller, InteractItemType.highRoller, InteractItemType.vertical, InteractItemType.wallFacade,
		InteractItemType.landmine, InteractItemType.barrel, InteractItemType.newLandmine,
	};

	void Start()
	{
		// The mask 1 << 10 selects layer 10, the layer ScenceInteractObjectManager gives every
		// item it creates.
		foreach (Collider c in Physics.OverlapSphere(transform.position, 20f, 1 << 10))
		{
			ScenceInteractItem item = c.GetComponent<ScenceInteractItem>();
			if (item != null && System.Array.IndexOf(obstacles, item.InnerData.type) >= 0)
			{
				item.ChangeItemType(InteractItemType.gold);
			}
		}
		Destroy(this);
	}
}
