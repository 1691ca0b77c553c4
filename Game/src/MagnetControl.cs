/*
 * For five seconds, each frame sends every coin item within 4 units flying to its object; it then
 * destroys the effect and removes itself.
 */
using UnityEngine;
using GameCommon;

/// <summary>
/// 吸铁石: 5 秒内把 4 米内的金币吸到玩家身上.
/// </summary>
public class MagnetControl : MonoBehaviour
{
	private static readonly InteractItemType[] coins =
	{
		InteractItemType.copper, InteractItemType.silver, InteractItemType.gold,
		InteractItemType.infinity_copper, InteractItemType.infinity_silver, InteractItemType.infinity_gold,
	};

	private float existTime = 5f;
	private float time;
	private float radius = 4f;
	private GameObject effectObj;

	void Start()
	{
		EffectAssetManager.CreateEffect("effect_citie_all", transform, (o) =>
		{
			effectObj = o;
		});
	}

	void Update()
	{
		foreach (Collider c in Physics.OverlapSphere(transform.position, radius, 1 << 10))
		{
			ScenceInteractItem item = c.GetComponent<ScenceInteractItem>();
			if (item != null && System.Array.IndexOf(coins, item.InnerData.type) >= 0)
			{
				// FlyCoinMove disables the coin's collider, so OverlapSphere stops returning that
				// coin and it gets only one FlyObjControl.
				c.gameObject.AddComponent<FlyObjControl>().FlyCoinMove(transform, 0f);
			}
		}
		time += Time.deltaTime;
		// The scan runs before this check, so the frame that passes 5 seconds still pulls coins.
		if (time > existTime)
		{
			Destroy(effectObj);
			Destroy(this);
		}
	}
}
