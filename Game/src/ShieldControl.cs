/*
 * Runs a timed protection effect on the local player. For harden it turns on the endless mode's
 * invincible flag, attaches a shield effect and lasts 5 seconds. For cloak it does nothing at
 * start and only stretches its life to 6 seconds. StartSprintControl and TransformFlyControl share
 * the invincible flag, and each one checks for the others before clearing it.
 */
using UnityEngine;
using GameCommon;

public class ShieldControl : MonoBehaviour
{
	public InteractItemType ControlType;
	
	private float existTime = 5f;
	private float time;
	private GameObject effectObj;
	
	void Start()
	{
		// ControlType must be set before Start runs, that is, right after AddComponent. It is read
		// only here.
		if(GameFlow.Instance.LocalPlayerObj)
		{
			if(ControlType == InteractItemType.harden)
			{
				(GameFlow.Instance.GetState((long)GameStatus.ENDLESS) as G_EndlessMode).invincible = true;
				EffectAssetManager.CreateEffect("effect_hudun_all", GameFlow.Instance.LocalPlayerObj.transform, (o) =>
				                                {
					effectObj = o;
				});
			}
			else if(ControlType == InteractItemType.cloak)
			{
				existTime = 6f;
			}
		}
	}
	
	void Update()
	{
		// Time.deltaTime is summed, so the lifetime is in scaled game seconds.
		time += Time.deltaTime;
		// On expiry invincibility stays on while a sprint or robot flight is still running.
		if(time > existTime)
		{
			if(effectObj)
			{
				Destroy(effectObj);
			}
			if(!GameFlow.Instance.LocalPlayerObj || (GameFlow.Instance.LocalPlayerObj.GetComponent<StartSprintControl>() == null
			   && GameFlow.Instance.LocalPlayerObj.GetComponent<TransformFlyControl>() == null))
			{
				(GameFlow.Instance.GetState((long)GameStatus.ENDLESS) as G_EndlessMode).invincible = false;
			}
			// Only the component is removed, not the player object.
			Destroy(this);
		}
	}

}
