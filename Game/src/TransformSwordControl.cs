/*
 * Runs a timed sword power. Every 0.3 seconds it checks a 4-unit sphere on layer 10 for listed
 * obstacle types ahead of the player that are not already flying. For each one it spawns a sword
 * item in front of the player, adds to the combo and calls showScore. showScore updates the banner
 * and combo label and plays a slash effect on the target. Non-rollers are destroyed once the
 * effect loads; rollers lose their BoxCollider and play a "dead" animation. The lifetime is the
 * role duration for role IDs below 100, and 15 seconds otherwise.
 */
using UnityEngine;
using GameCommon;

public class TransformSwordControl : MonoBehaviour
{
	private float existTime = 15f;
	private float time;
	public GameObject effectObj;
	private int monsterNum = 0;
	private int findNullNum = 0;
	
	private float radius = 4f;
	
	void Start()
	{
		if(GameFlow.Instance.LocalPlayerObj && SaveDataManager.CurrentRoleID < 100)
		{
			// With the 15-second default, the power ends after about 50 strikes, at 0.3 seconds
			// each.
			existTime = SaveDataManager.GetRoleIDDuration(SaveDataManager.CurrentRoleID);
		}
		
		EffectAssetManager.CreateEffect("effect_citie_all", GameFlow.Instance.LocalPlayerObj.transform, (o) =>
		                                {
			effectObj = o;
		});
		// Strikes repeat until existTime has passed.
		InvokeRepeating ("ProduceSword", 0, 0.3f);
	}
	
	void ProduceSword()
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
							if(item.gameObject.transform.position.z > transform.position.z)
							{
								AudioController.Instance.Play(SoundID.Missile);
								Vector3 vec3 = new Vector3(transform.position.x, transform.position.y + 0.5f, transform.position.z + 0.6f);
								// The sword is created at a fixed offset and is not linked to the
								// target. The target is handled directly in showScore.
								ScenceInteractObjectManager.Instance.CreatItem(InteractItemType.sword, vec3, -1);
								hitNum ++;
								// The combo rises before showScore, so the second hit in a row
								// shows 900.
								monsterNum ++;
								showScore(item);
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
		// time grows even without a local player, so the power still expires.
		time += 0.3f;
		if(time > existTime)
		{
			if(effectObj)
			{
				Destroy(effectObj);
			}
			Destroy(this);
		}
	}
	
	void showScore(ScenceInteractItem item)
	{
		UI_Main main = UIManager.Instance.GetUI(UIType.UI_Main) as UI_Main;
		main._addBianshenName.gameObject.SetActive(true);
		main._addBianshenName.spriteName = "UI_Menu_zhiguizhan";
		UITweener tweenBianshenScale = main._addBianshenName.GetComponent<UITweener> ();
		tweenBianshenScale.ResetToBeginning();
		tweenBianshenScale.Play();
		
		main._addLabel.gameObject.SetActive(true);
		int totalCount = 450 * monsterNum;
		main._addLabel.text = totalCount.ToString ();
		UITweener tween = main._addLabel.GetComponent<UITweener> ();
		tween.ResetToBeginning();
		tween.Play();
		
		// The effect is placed at the target's position as it is now, and the target is destroyed
		// only once the effect has loaded.
		EffectAssetManager.CreateEffect("jianhen", item.gameObject.transform.position, (o) =>
		                                {
			Destroy(o, 2f);
			// This check runs when the effect callback fires, which may be later. It spares
			// rollers, which stay for their death animation.
			if(item.gameObject != null && item.InnerData.type != InteractItemType.roller)
			{
				Destroy(item.gameObject);
			}
		});
		
		if(item.InnerData.type == InteractItemType.roller)
		{
			// Removing the roller's BoxCollider stops it colliding through that collider, while
			// its object remains.
			Destroy(item.gameObject.GetComponent<BoxCollider>());
			Animation anim = Helper.GetComponentInChildren<Animation> (item.gameObject, false);
			if(anim)
			{
				// The states are searched so that "dead" is played only when the roller has a clip
				// with that name.
				foreach(AnimationState state in anim)
				{
					if(state.name == "dead")
					{
						anim.Play("dead");
						
					}
				} 
			}
		}
		// The monster count grows by 2 per sword strike, whatever the combo.
		GameFlow.Instance.OneTurnData.monsters += 2;
		int currentScore = RewardAssetManager.Instance.CurrentScore();
		UIManager.UIEventNotify(UIEventType.ShowPoints, currentScore);
	}
}
