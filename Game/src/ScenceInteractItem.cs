/*
 * When something enters its trigger, records the side it came from and sends itself to that object
 * as OnMeetScenceInteractItem.
 */
using UnityEngine;
using GameCommon;

/// <summary>
/// 场景物件: 被碰到时按高度记下碰撞方向, 再把自己发给碰到它的物体.
/// </summary>
public class ScenceInteractItem : MonoBehaviour
{
	public enum TouchSide
	{
		Up,		//从上方碰到
		Down,	//从下方碰到
		Front,	//从前方碰到
	}

	public InteractItemData InnerData = new InteractItemData();
	public TouchSide touchSide = TouchSide.Front;
	public SceneRoot sRoot;

	public void ChangeItemType(InteractItemType type)
	{
		this.InnerData.type = type;
	}

	void OnTriggerEnter(Collider other)
	{
		float height = other.transform.position.y - transform.position.y;
		// The thresholds are half a unit: an object 1.2 above is Up, one 0.3 above is Front and
		// one 0.8 below is Down.
		touchSide = height > 0.5f ? TouchSide.Up : (height < -0.5f ? TouchSide.Down : TouchSide.Front);
		other.gameObject.SendMessage(GameMessageName.OnMeetScenceInteractItem, this, SendMessageOptions.DontRequireReceiver);
	}
}
