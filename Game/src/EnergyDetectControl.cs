/*
 * Hangs a detection effect on its object for five seconds, and removes this component after the
 * same five seconds.
 */
using UnityEngine;

/// <summary>
/// 能量探测: 玩家身上 5 秒的探测特效(能量值没有代码读取).
/// </summary>
public class EnergyDetectControl : MonoBehaviour
{
	void Start()
	{
		EffectAssetManager.CreateEffect("effect_energy_detect", transform, (o) =>
		{
			Destroy(o, 5f);
		});
		Destroy(this, 5f);
	}
}
