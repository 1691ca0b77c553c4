/*
 * Moves its object through the points in order at a fixed speed, taking the next point only after
 * landing exactly on the current one. After the last point it removes itself, runs the callback
 * and can destroy the object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 以固定速度沿世界坐标路径移动自身, 走完后回调并移除自己.
/// </summary>
public class PathMoveControl : MonoBehaviour
{
	private float speed;
	private List<Vector3> points;
	private int index;
	private Action onEnd;
	private bool destroyOnEnd;

	/// <summary>
	/// 关掉碰撞体, 向上向前飞走; destroy 为 true 时飞完销毁.
	/// </summary>
	public static void FlyOff(GameObject go, bool destroy)
	{
		Collider c = go.GetComponent<Collider>();
		if (c != null)
		{
			c.enabled = false;
		}
		Vector3 pos = go.transform.position;
		// At speed 20, the first leg (3 up, 6 ahead) is about 6.7 units, or 0.34 s, and the second
		// is 25 units, or 1.25 s.
		List<Vector3> path = new List<Vector3> { pos + new Vector3(0f, 3f, 6f), pos + new Vector3(0f, 10f, 30f) };
		go.AddComponent<PathMoveControl>().MoveWorldBySpeed(20f, path, null, destroy);
	}

	/// <summary>
	/// destroyOnEnd 为 true 时走完销毁整个物体.
	/// </summary>
	public void MoveWorldBySpeed(float speed, List<Vector3> points, Action onEnd, bool destroyOnEnd)
	{
		this.speed = speed;
		this.points = points;
		this.onEnd = onEnd;
		this.destroyOnEnd = destroyOnEnd;
	}

	void Update()
	{
		// points must not be empty, and MoveWorldBySpeed must run before the first Update.
		transform.position = Vector3.MoveTowards(transform.position, points[index], speed * Time.deltaTime);
		if (Vector3.Distance(transform.position, points[index]) > 0f || ++index < points.Count)
		{
			return;
		}
		// Destroy(this) takes effect at frame end, so the callback and object destruction below
		// still run.
		Destroy(this);
		if (onEnd != null)
		{
			onEnd();
		}
		if (destroyOnEnd)
		{
			Destroy(gameObject);
		}
	}
}
