/*
 * Plays a scripted walk on a tiger object, chosen by SaveDataManager.TigerMoveType. Type 0 runs
 * 1.05 units along -z over 2 seconds, then stands, sets TigerMoveForwardFinish and removes only
 * this component. Type 1 resets the rotation and runs 1.05 units along +z, then sets
 * TigerMoveBackFinish and destroys the whole object. Any other value does nothing, and the
 * component stays.
 */
using UnityEngine;
using System.Collections;
using GameCommon;

public class TigerMoveControl : MonoBehaviour 
{
	void Start()
	{
		if(SaveDataManager.TigerMoveType == 0)
		{
			gameObject.GetComponent<PlayerAnimationController>().RunAnimation();
			Hashtable ht_move_info = new Hashtable();
			ht_move_info.Add("time", 2.0f);
			ht_move_info.Add("easeType", iTween.EaseType.linear);
			// iTween calls the completion method by name on oncompletetarget, so these strings
			// must match the method names below.
			ht_move_info.Add("oncomplete", "OnMoveForwardEnd");
			ht_move_info.Add("oncompletetarget", gameObject);
			// The target z is absolute and taken at Start, so z 10 ends at 8.95.
			ht_move_info.Add("z", (transform.position.z - 1.05f));
			iTween.MoveTo(gameObject, ht_move_info);
		}
		else if(SaveDataManager.TigerMoveType == 1)
		{
			// The quaternion (0,0,0,1) is the identity, so the tiger faces world forward before it
			// moves.
			transform.rotation = new Quaternion(0, 0, 0, 1);
			gameObject.GetComponent<PlayerAnimationController>().RunAnimation();
			Hashtable ht_move_info = new Hashtable();
			ht_move_info.Add("time", 2.0f);
			ht_move_info.Add("easeType", iTween.EaseType.linear);
			ht_move_info.Add("oncomplete", "OnMoveBackEnd");
			ht_move_info.Add("oncompletetarget", gameObject);
			ht_move_info.Add("z", (transform.position.z + 1.05f));
			iTween.MoveTo(gameObject, ht_move_info);
		}
	}
	
	void OnMoveForwardEnd()
	{
		SaveDataManager.TigerMoveForwardFinish = 1;
		gameObject.GetComponent<PlayerAnimationController>().StandAnimation();
		Destroy(this);
	}
	void OnMoveBackEnd()
	{
		SaveDataManager.TigerMoveBackFinish = 1;
		Destroy(gameObject);
	}
}
