/*
 * Waits out a delay, then moves its object toward a target until within 0.1 units, removes itself
 * and runs the arrival callback.
 */
using System;
using UnityEngine;

/// <summary>
/// 延迟后飞向目标, 到达时回调并移除自己.
/// </summary>
public class FlyObjControl : MonoBehaviour
{
	public float speed = 20f;

	private Transform target;
	private float delay;
	private Action onArrive;

	public void StartMove(Transform target, float delay, Action onArrive)
	{
		this.target = target;
		this.delay = delay;
		this.onArrive = onArrive;
	}

	/// <summary>
	/// 金币飞向目标(关掉碰撞体), 到达时把自己作为物件发给目标, 在那里计入.
	/// </summary>
	public void FlyCoinMove(Transform target, float delay)
	{
		ScenceInteractItem item = GetComponent<ScenceInteractItem>();
		// Disabling the collider stops the coin from triggering again or being found by later
		// sphere scans while it flies.
		collider.enabled = false;
		StartMove(target, delay, () =>
		{
			target.gameObject.SendMessage(GameMessageName.OnMeetScenceInteractItem, item, SendMessageOptions.DontRequireReceiver);
		});
	}

	void Update()
	{
		// The delay keeps counting below zero, so once it runs out the object moves every frame;
		// StartMove must set the target before the first Update.
		if ((delay -= Time.deltaTime) > 0f)
		{
			return;
		}
		transform.position = Vector3.MoveTowards(transform.position, target.position, speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, target.position) > 0.1f)
		{
			return;
		}
		Destroy(this);
		onArrive();
	}
}
