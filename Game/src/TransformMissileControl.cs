/*
 * Runs a timed missile power. Every 0.8 seconds it checks a 5-unit sphere on layer 10 for listed
 * obstacle types ahead of the player (at greater z) that are not already flying. For each one it
 * creates a Missile item and attaches a MissileFlyControl that homes on the target. monsterNum is
 * a running combo, shown as 450 per hit, and it resets after a stretch of checks with no hits. The
 * power lasts existTime, 5 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameCommon;

public class TransformMissileControl : MonoBehaviour
{
	private float existTime = 5f;
	private float time;
	public GameObject effectObj;
	private GameObject effectFire;
	/// <summary>
	/// monsterNum is the combo count. findNullNum counts consecutive checks with no hit.
	/// </summary>
	private int monsterNum = 0;
	private int findNullNum = 0;
	
	private float radius = 5f;
	
	public bool isPetMissile = false;
	
	void Start()
	{
		EffectAssetManager.CreateEffect("effect_citie_all", GameFlow.Instance.LocalPlayerObj.transform, (o) =>
		                                {
			effectObj = o;
		});
		// The first check runs at once. time then grows 0.8 per call, so the seventh call (5.6 >
		// 5) ends the power.
		InvokeRepeating ("ProduceMissile", 0, 0.8f);
	}
	
	void ProduceMissile()
	{
		if(GameFlow.Instance.LocalPlayerObj)
		{
			int itemLayerMask = 1 << 10;
			
			Collider[] colliders = Physics.OverlapSphere(transform.position, radius, itemLayerMask);
			int hitNum = 0;
			foreach(Collider c in colliders)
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
							if(item.gameObject.transform.position.z > transform.position.z && item != null)
							{
								AudioController.Instance.Play(SoundID.Missile);
								Vector3 vec3;
								if(!isPetMissile)
								{
									// A player missile starts 0.5 above and 0.6 ahead of this
									// object.
									vec3 = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z + 0.6f);
								}
								else 
								{
									PlayerBehaviour pb = GameFlow.Instance.LocalPlayerObj.GetComponent<PlayerBehaviour>();
									// A pet missile starts 0.7 ahead of the fourth follow pet, so
									// FollowPets needs at least four entries.
									GameObject go =  pb.FollowPets[3].gameObject;
									vec3 = new Vector3(go.transform.position.x, go.transform.position.y, go.transform.position.z + 0.7f);
								}
								ScenceInteractItem si = ScenceInteractObjectManager.Instance.CreatItem
									(InteractItemType.Missile, vec3, -1);
								GameObject obj = si.gameObject;
								obj.AddComponent<MissileFlyControl>().FollowMove(item, 0.0025f);
								hitNum ++;
								// monsterNum is raised before showScore, so the first hit of a
								// combo shows 450 and the third shows 1350.
								monsterNum ++;
								showScore(obj);
							}
						}
					}
				}
			}
			
			if(hitNum <= 0)
			{
				// The check comes before the increment, so the combo clears on the fifth empty
				// check in a row.
				if(findNullNum >= 4)
				{
					monsterNum = 0;
					findNullNum = 0;
				}
				findNullNum ++;
			}
			else
			{
				findNullNum = 0;
			}
		}
		// time grows even when no local player exists, so the power still expires.
		time += 0.8f;
		if(time > existTime)
		{
			if(effectObj)
			{
				Destroy(effectObj);
			}
			Destroy(this);
		}
	}
	
	/// <summary>
	/// Hides the object for 0.03 seconds and then shows it again. It checks for null before each
	/// step because the object may be destroyed in between.
	/// </summary>
	IEnumerator effectStart(GameObject ob)
	{
		if(ob != null)
		{
			ob.SetActive(false);
		}
		yield return new WaitForSeconds(0.03f);
		if(ob != null)
		{
			ob.SetActive(true);
		}
	}
	
	void showScore(GameObject missile)
	{
		EffectAssetManager.CreateEffect("fire_feidan", missile.transform, (o) =>
		                                {
			effectFire = o;
			// The fire effect attaches to the missile once it loads and briefly blinks through
			// effectStart.
			StartCoroutine("effectStart", effectFire);
		});
		if(!isPetMissile)
		{
			// Pet missiles skip the whole UI and score update. Only player missiles update the
			// banner, the combo label and the monster count.
			UI_Main main = UIManager.Instance.GetUI(UIType.UI_Main) as UI_Main;
			main._addBianshenName.gameObject.SetActive(true);
			main._addBianshenName.spriteName = "UI_Menu_shangangpao";
			UITweener tweenBianshenScale = main._addBianshenName.GetComponent<UITweener> ();
			tweenBianshenScale.ResetToBeginning();
			tweenBianshenScale.Play();
			
			main._addLabel.gameObject.SetActive(true);
			int totalCount = 450 * monsterNum;
			main._addLabel.text = totalCount.ToString ();
			UITweener tween = main._addLabel.GetComponent<UITweener> ();
			tween.ResetToBeginning();
			tween.Play();
			// The monster count grows by 3 per missile, whatever the combo.
			GameFlow.Instance.OneTurnData.monsters += 3;
			int currentScore = RewardAssetManager.Instance.CurrentScore();
			UIManager.UIEventNotify(UIEventType.ShowPoints, currentScore);
		}
	}
}
