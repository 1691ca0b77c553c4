/*
 * Runs a timed power on obstacles near the player. Every 0.05 seconds it checks a 4-unit sphere on
 * layer 10 for roller, highRoller, vertical, wallFacade, landmine, barrel and newLandmine items
 * that are not already flying. On the first check each one becomes lowLying and flies to the
 * player. After that, each one becomes a shaking wall in the player's lane one time in ten, and
 * otherwise becomes ice and flies to the player. Its lifetime is the role duration for role IDs
 * below 100, and 15 seconds otherwise.
 */
using UnityEngine;
using System.Collections;
using GameCommon;

public class TransformPowerControl : MonoBehaviour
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
		
		// LocalPlayerObj is used without a check, so a local player must exist at Start.
		EffectAssetManager.CreateEffect("effect_citie_all", GameFlow.Instance.LocalPlayerObj.transform, (o) =>
		                                {
			effectObj = o;
		});
		// Scans every 0.05 seconds, so items in range are rolled again on most ticks; it ends after
		// existTime.
		InvokeRepeating("OnUpdate", 0f, 0.05f);
	}
	
	void OnUpdate()
	{
		int rand = 0;
		
		int itemLayerMask = 1 << 10;
		
		Collider[] colliders = Physics.OverlapSphere(transform.position, radius, itemLayerMask);
		PlayerBehaviour pb = GameFlow.Instance.LocalPlayerObj.GetComponent<PlayerBehaviour>();
		foreach(Collider c in colliders)
		{
			if(c != null)
			{
				ScenceInteractItem item = c.GetComponent<ScenceInteractItem>();
				if(item != null)
				{
					if(c.GetComponent<FlyObjControl>() == null)
					{
						if(item.InnerData.type == InteractItemType.roller || item.InnerData.type == InteractItemType.highRoller 
						|| item.InnerData.type == InteractItemType.vertical || item.InnerData.type == InteractItemType.wallFacade 
						|| item.InnerData.type == InteractItemType.landmine || item.InnerData.type == InteractItemType.barrel
						|| item.InnerData.type == InteractItemType.newLandmine)
						{
							// isStart is cleared at the end of the first OnUpdate, so only that
							// check uses the lowLying branch.
							if(isStart)
							{
								item.ChangeItemType(InteractItemType.lowLying);
								DoFly (item);
							}
							else 
							{
								// Random.Range with ints excludes the upper bound, giving 0 to 9.
								// Only 1 makes a wall, a one-in-ten chance.
								rand = Random.Range(0, 10);
								if(rand == 1)
								{
									Vector3 newPos = item.transform.position;
									newPos.x = pb.transform.position.x;
									if(item.InnerData.type == InteractItemType.highWall)
									{
										newPos.y = item.transform.position.y + 0.2f;
									}
									// Unlike ice, the wall is not flown to the player. It stays in
									// the player's lane at its own z.
									item.ChangeItemType(InteractItemType.wall);
									item.transform.position = newPos;
									Hashtable args = new Hashtable();
									args.Add("x", 50);
									args.Add("time", 1f);
									// pingPong looping keeps the wall rocking back and forth by 50
									// degrees on x, with each swing taking 1 second.
									args.Add("looptype", iTween.LoopType.pingPong);
									args.Add("easeType",iTween.EaseType.linear);
									iTween.ShakeRotation(item.gameObject, args);
								}
								else 
								{
									item.ChangeItemType(InteractItemType.ice);
									DoFly (item);
								}
							}
						}
					}
				}
			}
		}
		isStart = false;
		// With existTime 15, the power ends after about 300 checks.
		time += 0.05f;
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
		
		FlyObjControl fc = si.gameObject.AddComponent<FlyObjControl>();
		fc.StartMove(transform, 0, () =>
		             {
			GameFlow.Instance.LocalPlayerObj.SendMessage(GameMessageName.OnMeetScenceInteractItem
			                                             , si, SendMessageOptions.DontRequireReceiver);
		});
	}
}
