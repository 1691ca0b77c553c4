/*
 * Helpers for component search and point conversion.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Helper
{
	/// <summary>
	/// 物体自己或子孙上的第一个 T; includeInactive 为 false 时跳过未激活的物体.
	/// </summary>
	public static T GetComponentInChildren<T>(GameObject go, bool includeInactive) where T : Component
	{
		// Searches depth-first, parent before children, returning the first match; with
		// includeInactive false, an inactive branch is skipped whole.
		if (!includeInactive && !go.activeInHierarchy)
		{
			return null;
		}
		T found = go.GetComponent<T>();
		foreach (Transform child in go.transform)
		{
			if (found != null)
			{
				break;
			}
			found = GetComponentInChildren<T>(child.gameObject, includeInactive);
		}
		return found;
	}

	/// <summary>
	/// 把 transform 的本地坐标点转为世界坐标.
	/// </summary>
	public static List<Vector3> ToWorldPoints(Transform transform, List<Vector3> points)
	{
		return points.ConvertAll(p => transform.TransformPoint(p));
	}

	public static List<Vector3> ToUnityVector3List(List<float[]> points)
	{
		// Each array must hold at least three numbers, read as x, y, z.
		return points.ConvertAll(p => new Vector3(p[0], p[1], p[2]));
	}
}
