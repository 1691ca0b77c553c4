/*
 * Snaps its object each frame to the target's position plus a fixed world offset; it stops moving
 * once the target is destroyed.
 */
using UnityEngine;

/// <summary>
/// 宠物: 跟在目标的偏移位置上.
/// </summary>
public class PetBehaviour : MonoBehaviour
{
	private PlayerBehaviour target;
	private Vector3 offset;

	public void SetFollow(PlayerBehaviour target, Vector3 offset, int index)
	{
		this.target = target;
		this.offset = offset;
	}

	void Update()
	{
		if (target)
		{
			transform.position = target.transform.position + offset;
		}
	}
}
