/*
 * Creates an empty object named after the effect and hands it to the callback before returning, so
 * callers can keep or schedule its destruction at once; the Transform overload also makes it a
 * child of the given parent.
 */
using System;
using UnityEngine;

/// <summary>
/// 特效: 以该名字创建特效物体并交给回调.
/// </summary>
public static class EffectAssetManager
{
	public static void CreateEffect(string name, Vector3 pos, Action<GameObject> done)
	{
		GameObject effect = new GameObject(name);
		effect.transform.position = pos;
		done(effect);
	}

	/// <summary>
	/// 特效挂在 parent 上, 跟着它走.
	/// </summary>
	public static void CreateEffect(string name, Transform parent, Action<GameObject> done)
	{
		CreateEffect(name, parent.position, effect =>
		{
			effect.transform.parent = parent;
			done(effect);
		});
	}

	public static void DestroyEffect(GameObject effect, float seconds)
	{
		UnityEngine.Object.Destroy(effect, seconds);
	}
}
