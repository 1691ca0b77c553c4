/*
 * Runs a timed power that turns nearby obstacles into Carrot items. Every 0.2 seconds it checks a
 * 4-unit sphere on layer 10 for roller, highRoller, vertical, wallFacade, landmine, barrel and
 * newLandmine items that are not already flying. On the first check it converts each one and flies
 * it to the player, who then scores it as a Carrot. On later checks it converts items in place,
 * moves them into the player's x lane and pauses 0.08 seconds between items. Its lifetime is the
 * role duration for role IDs below 100, and 15 seconds otherwise.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameCommon;

public class TransformCarrotControl : MonoBehaviour
{
	private float existTime = 15f;
	private float time;
	public GameObject effectObj;
	
	private float radius = 4f;
	private bool isStart = true;
	
	void Start()
	{
		if(GameFlow.Instance.LocalPlayerObj && SaveDataManager.CurrentRoleID < 100)
		{
			existTime = SaveDataManager.GetRoleIDDuration(SaveDataManager.CurrentRoleID);
		}

		// LocalPlayerObj is used here without a check, so a local player must exist when the
		// component starts.
		EffectAssetManager.CreateEffect("effect_citie_all", GameFlow.Instance.LocalPlayerObj.transform, (o) =>
		                                {
			effectObj = o;
		});
		InvokeRepeating("updateCarrot", 0f, 0.2f);
	}
	
	void updateCarrot()
	{
		StopCoroutine(changeCarrot());
		StartCoroutine(changeCarrot());
	}
	
	IEnumerator changeCarrot()
	{
		// 1 << 10 selects physics layer 10 only.
		int itemLayerMask = 1 << 10;
		
		Collider[] colliders = Physics.OverlapSphere(transform.position, radius, itemLayerMask);
		// Sorts hits by z so the nearest are changed first.
		for(int i=0; i<colliders.Length; i++)
		{
			// j starts at i, so each hit is compared against all later ones. The order ends up
			// ascending by z: for example, z values 5, 2, 3 become 2, 3, 5.
			for(int j=i; j<colliders.Length; j++)
			{
				if(colliders[i].gameObject.transform.position.z > colliders[j].gameObject.transform.position.z)
				{
					Collider temp = colliders[i];
					colliders[i] = colliders[j];
					colliders[j] = temp;
				}
			}
		}
		
		PlayerBehaviour pb = GameFlow.Instance.LocalPlayerObj.GetComponent<PlayerBehaviour>();
		foreach(Collider c in colliders)
		{
			if(c != null)
			{
				ScenceInteractItem item = c.GetComponent<ScenceInteractItem>();
				if(item != null)
				{
					// An attached FlyObjControl means DoFly has already taken the item, so it is
					// skipped.
					if(c.GetComponent<FlyObjControl>() == null)
					{
						if(item.InnerData.type == InteractItemType.roller || item.InnerData.type == InteractItemType.highRoller 
						   || item.InnerData.type == InteractItemType.vertical || item.InnerData.type == InteractItemType.wallFacade 
						   || item.InnerData.type == InteractItemType.landmine || item.InnerData.type == InteractItemType.barrel
						   || item.InnerData.type == InteractItemType.newLandmine)
						{
							// The first check never yields, so it runs to the end and clears
							// isStart within the same call.
							if(isStart)
							{
								item.ChangeItemType(InteractItemType.Carrot);
								DoFly (item);
							}
							else 
							{
								Vector3 newPos = item.transform.position;
								newPos.x = pb.transform.position.x;
								if(item.InnerData.type == InteractItemType.vertical
								   || item.InnerData.type == InteractItemType.newLandmine)
								{
									// vertical and newLandmine items are raised 0.15 when they are
									// moved into the lane.
									newPos.y = item.transform.position.y + 0.15f;
								}
								item.ChangeItemType(InteractItemType.Carrot);
								item.transform.position = newPos;
								// The wait makes a check span several frames. time only grows when
								// a check's coroutine reaches its end.
								yield return new WaitForSeconds(0.08f);
							}
						}
					}
				}
			}
		}
		// Time grows 0.2 per scan; past existTime the power ends.
		isStart = false;
		// With existTime 15, the power ends after about 75 finished checks.
		time += 0.2f;
		if(time > existTime)
		{
			if(effectObj)
			{
				Destroy(effectObj);
			}
			Destroy(this);
		}
	}
	
	void DoFly(ScenceInteractItem si)
	{
		//有些物体碰撞的是孩子的碰撞机，不是自己的碰撞机
		si.collider.enabled = false;
		
		// The item flies to this component's transform, and on arrival it is delivered to the
		// player as an OnMeetScenceInteractItem message.
		FlyObjControl fc = si.gameObject.AddComponent<FlyObjControl>();
		fc.StartMove(transform, 0, () =>
		             {
			GameFlow.Instance.LocalPlayerObj.SendMessage(GameMessageName.OnMeetScenceInteractItem
			                                             , si, SendMessageOptions.DontRequireReceiver);
		});
	}
}
