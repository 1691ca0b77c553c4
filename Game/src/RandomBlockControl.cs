using UnityEngine;

/// <summary>
/// 彩虹箱掉出的随机道具: 升高半米, 让玩家能拿到.
/// </summary>
public class RandomBlockControl : MonoBehaviour
{
	void Start()
	{
		transform.position += Vector3.up * 0.5f;
		Destroy(this);
	}
}
