/*
 * Plays the Run, Stand or JumpFly clip on the sibling Animation component; each clip must exist
 * there.
 */
using UnityEngine;

/// <summary>
/// 播放玩家的动画片段.
/// </summary>
public class PlayerAnimationController : MonoBehaviour
{
	public void RunAnimation()
	{
		GetComponent<Animation>().Play("Run");
	}

	public void StandAnimation()
	{
		GetComponent<Animation>().Play("Stand");
	}

	public void JumpFlyAnimation()
	{
		GetComponent<Animation>().Play("JumpFly");
	}
}
