/*
 * Turns the player into a robot and flies it along a path. MoveInWorldSpace must be called to
 * start it. It picks the relay role if one is set, otherwise the current role, stores the flight
 * time, points and callback, and starts TransformAndFly. That coroutine plays a transform effect
 * and, after 0.2 seconds, switches to the robot model, sets the TRANSFLY state and invincibility,
 * then tweens along the points. OnFlyEnd plays a vanish effect, restores the model and the SPEED
 * state, clears invincibility unless a ShieldControl remains, runs the callback and removes the
 * component.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameCommon;

public class TransformFlyControl : MonoBehaviour
{
	public float _flyTime = 0f;
	public List<Vector3> _flyPoints = null;
	public Action _callback = null;
	
	private PlayerBehaviour pb;
	private int RoleID;
	
	private string playerModel;
	
	public void MoveInWorldSpace(float time, List<Vector3> points, Action callback)
	{
		if(SaveDataManager.RelayRoleID != 0)
		{
			RoleID = SaveDataManager.RelayRoleID;
		}
		else 
		{
			RoleID = SaveDataManager.CurrentRoleID;
		}
		
		_flyTime = time;
		_flyPoints = points;
		_callback = callback;
		
		pb = GameFlow.Instance.LocalPlayerObj.GetComponent<PlayerBehaviour>();
		playerModel = RoleAssetmanager.Instance.GetRoleData(RoleID);
		StartCoroutine("TransformAndFly");
	}
	
	IEnumerator TransformAndFly()
	{
		// The effect name is built from the role, so RoleID 3 gives "bbt_bs_an03_all".
		string effectName = "bbt_bs_an0" + RoleID + "_all";

		EffectAssetManager.CreateEffect(effectName, pb.transform.position, (o) =>
		                                {
			Destroy(o, 2.5f);
		});
		
		// The model swap waits 0.2 seconds, so it happens under the effect that has just started.
		yield return new WaitForSeconds(0.2f);
		
		pb.ChangePlayerModel(playerModel + "_robot");
		pb.SetState((long)GameStatus.TRANSFLY);
		(GameFlow.Instance.GetState((long)GameStatus.ENDLESS) as G_EndlessMode).invincible = true;
		
		Hashtable args = new Hashtable();
		
		// ToArray copies the points now, so later changes to the list do not change the flight.
		args.Add("path",_flyPoints.ToArray());
		args.Add("time",_flyTime);
		args.Add("easeType",iTween.EaseType.linear);					
		// With no oncompletetarget, iTween calls OnFlyEnd on the moved gameObject, which is this
		// component's object.
		args.Add("oncomplete", "OnFlyEnd");

		args.Add("orienttopath", false);
		// movetopath false makes the tween start on the path from the current position, with no
		// extra lead-in segment.
		args.Add("movetopath", false);
		
		iTween.MoveTo(gameObject, args);
	}

	void OnFlyEnd()
	{
		EffectAssetManager.CreateEffect("bbt_bs_xiaoshi_all", pb.transform, (o) =>
		                                {
			Destroy(o, 1f);
		});
		
		if(GameFlow.Instance.LocalPlayerStatus == 0)
		{
			// The base model is restored only when LocalPlayerStatus is 0. The state is set to
			// SPEED either way.
			pb.ChangePlayerModel(playerModel);
		}
		pb.SetState((long)GameStatus.SPEED);
		
		if(GameFlow.Instance.LocalPlayerObj.GetComponent<ShieldControl>() == null)
		{
			(GameFlow.Instance.GetState((long)GameStatus.ENDLESS) as G_EndlessMode).invincible = false;
		}
		if(_callback != null)
		{
			// The callback runs after the state and invincibility have been reset.
			_callback();
		}
		Destroy(this);
	}

}
