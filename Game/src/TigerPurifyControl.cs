/*
 * Plays a purify sequence on a tiger object. Start plays the jump-fly animation, turns the object
 * to x = -90 and raises it 0.5 over 2 seconds. When the turn ends, OnUpdate runs every 2 seconds
 * and spawns a 2-second effect at the object. On the third run it turns and lowers the object back
 * and stops repeating. OnPurifyEnd then stands the tiger, sets TigerPurifyFinish and removes the
 * component. Traced: the turn ends at 2 s, effects fire at 2, 4 and 6 s, and the return finishes
 * at 8 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameCommon;

public class TigerPurifyControl : MonoBehaviour
{
	private List<GameObject> EffectList;
	private int EffectRepeatTimes;
	
	void Start()
	{
		EffectList = new List<GameObject>();
		EffectRepeatTimes = 0;
		gameObject.GetComponent<PlayerAnimationController>().JumpFlyAnimation();
		Hashtable ht_rotate_info = new Hashtable();
		ht_rotate_info.Add("time", 2.0f);
		ht_rotate_info.Add("easeType", iTween.EaseType.linear);
		// Only the rotation tween has a completion callback. The move has the same 2-second time,
		// so both finish together.
		ht_rotate_info.Add("oncomplete", "OnRotateEnd");
		ht_rotate_info.Add("oncompletetarget", gameObject);
		ht_rotate_info.Add("x", -90);
		iTween.RotateTo(gameObject, ht_rotate_info);
		Hashtable ht_move_info = new Hashtable();
		ht_move_info.Add("time", 2.0f);
		ht_move_info.Add("easeType", iTween.EaseType.linear);
		ht_move_info.Add("y", transform.position.y + 0.5f);
		iTween.MoveTo(gameObject, ht_move_info);
	}
	
	void OnRotateEnd()
	{
		// A delay of 0 makes the first effect appear as soon as the turn ends.
		InvokeRepeating("OnUpdate", 0, 2.0f);
	}
	
	void OnPurifyEnd()
	{
		gameObject.GetComponent<PlayerAnimationController>().StandAnimation();
		SaveDataManager.TigerPurifyFinish = 1;
		Destroy(this);
	}
	
	void OnUpdate()
	{
		// TransformPoint(Vector3.zero) is the object's world position.
		EffectAssetManager.CreateEffect(
			"effect_citie_all", transform.TransformPoint(Vector3.zero), (o) =>
		                                {
			Destroy(o, 2.0f);
		});
		
		EffectRepeatTimes++;
		Debuger.Log("OnUpdate RepeatTimes : " + EffectRepeatTimes);
		
		if(EffectRepeatTimes == 3)
		{
			Hashtable ht_rotate_info = new Hashtable();
			ht_rotate_info.Add("time", 2.0f);
			ht_rotate_info.Add("easeType", iTween.EaseType.linear);
			ht_rotate_info.Add("oncomplete", "OnPurifyEnd");
			ht_rotate_info.Add("oncompletetarget", gameObject);
			ht_rotate_info.Add("x", 0);
			iTween.RotateTo(gameObject, ht_rotate_info);
			Hashtable ht_move_info = new Hashtable();
			ht_move_info.Add("time", 2.0f);
			ht_move_info.Add("easeType", iTween.EaseType.linear);
			// The height is read after the rise, so the object returns to its starting height if
			// nothing else has moved it.
			ht_move_info.Add("y", transform.position.y - 0.5f);
			iTween.MoveTo(gameObject, ht_move_info);
			// CancelInvoke stops later runs. This run still finishes, and OnPurifyEnd fires when
			// the return turn completes.
			CancelInvoke("OnUpdate");
		}
	}

}
