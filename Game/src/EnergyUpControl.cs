using UnityEngine;

/// <summary>
/// 能量增幅: 玩家身上 5 秒的增幅特效(能量值没有代码读取).
/// </summary>
public class EnergyUpControl : MonoBehaviour
{
	void Start()
	{
		EffectAssetManager.CreateEffect("effect_energy_up", transform, (o) =>
		{
			Destroy(o, 5f);
		});
		Destroy(this, 5f);
	}
}
