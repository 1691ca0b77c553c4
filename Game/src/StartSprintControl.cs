/*
 * Gives a start-of-run boost. It makes the player invincible in endless mode, attaches an effect
 * and adds 3 to the pawn's moveSpeed. It removes itself after 5 seconds, or as soon as the game
 * leaves the ENDLESS state. OnDestroy undoes each change, clearing the invincibility only when no
 * other protecting component is still on the player.
 */
using UnityEngine;
using GameCommon;

public class StartSprintControl : MonoBehaviour
{
	private float existTime = 5f;
	private float time;
	private GameObject effectObj;
	private PlayerBehaviour pb;
	void Start()
	{
		if(GameFlow.Instance.LocalPlayerObj)
		{
			(GameFlow.Instance.GetState((long)GameStatus.ENDLESS) as G_EndlessMode).invincible = true;
			EffectAssetManager.CreateEffect("hudun_01", transform, (o) =>
			                                {
				effectObj = o;
			});
			// pb is set only when a local player existed at Start, so OnDestroy gives back the
			// speed only if it was added.
			pb = GameFlow.Instance.LocalPlayerObj.GetComponent<PlayerBehaviour>();
			pb.PawnControl.moveSpeed += 3;
		}
	}
	
	void Update()
	{
		time += Time.deltaTime;
		if(time > existTime)
		{
			Destroy(this);
		}
		// Leaving ENDLESS ends the boost on the next frame, whatever time is left.
		if(GameFlow.Instance.CurrentState != (long)GameStatus.ENDLESS)
		{
			Destroy(this);
		}
	}
	
	void OnDestroy()
	{
		if(pb)
		{
			pb.PawnControl.moveSpeed -= 3;
			// If taking 3 away leaves a negative speed, for example 1 - 3 = -2, the speed is set
			// to 3, not clamped to 0.
			if(pb.PawnControl.moveSpeed < 0)
			{
				pb.PawnControl.moveSpeed = 3;
			}
		}
		// Invincibility stays on while a ShieldControl or robot flight is still running on the player.
		if(!GameFlow.Instance.LocalPlayerObj || (GameFlow.Instance.LocalPlayerObj.GetComponent<ShieldControl>() == null
		   && GameFlow.Instance.LocalPlayerObj.GetComponent<TransformFlyControl>() == null))
		{
			(GameFlow.Instance.GetState((long)GameStatus.ENDLESS) as G_EndlessMode).invincible = false;
		}
		if(effectObj)
		{
			Destroy(effectObj);
		}
	}
}
