/*
 * Builds track segments from the SceneData rows read in Awake, one SceneRoot per row, with a list
 * per scene type. Each new segment is placed at the end of the previous one of its type, and the
 * first one made becomes SceneRootNow. LoadSceneGroup sets the current type and loads its rows in
 * table order. LoadSceneAuto extends the track with the row after the last one loaded.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameCommon;

/// <summary>
/// 场景段加载: 每个 SceneData 行一段, 首尾相接; 按场景类型缓存.
/// </summary>
public class SceneAssetManager : MonoSingleton<SceneAssetManager>
{
	public Action<SceneRoot> OnSceneReady;
	public SceneRoot SceneRootNow;

	private List<SceneData> rows;
	private readonly Dictionary<SceneData.SceneType, List<SceneRoot>> cache = new Dictionary<SceneData.SceneType, List<SceneRoot>>();
	private SceneData.SceneType current = SceneData.SceneType.Normal;

	void Awake()
	{
		rows = IDataCell.ParseTable<SceneData>(Resources.Load<TextAsset>("Data/SceneData").text);
	}

	/// <summary>
	/// 加载该类型的每一段, 然后调用 done.
	/// </summary>
	public void LoadSceneGroup(SceneData.SceneType type, Action done)
	{
		current = type;
		foreach (SceneData row in rows.FindAll(r => r.type == type))
		{
			Load(row);
		}
		if (done != null)
		{
			done();
		}
	}

	/// <summary>
	/// 加载当前场景组中最后一段之后的那一段.
	/// </summary>
	public void LoadSceneAuto()
	{
		List<SceneData> group = rows.FindAll(r => r.type == current);
		List<SceneRoot> roots = Cache(current);
		// Finds the table row of the last cached segment by name; an empty cache or a failed match
		// gives -1, so loading starts at the first row. With rows A, B, C and C last, (2 + 1) % 3
		// loads A; the group must not be empty.
		int last = roots.Count == 0 ? -1 : group.FindIndex(r => r.resName == roots[roots.Count - 1].ResName);
		Load(group[(last + 1) % group.Count]);
	}

	public int GetCacheCount(SceneData.SceneType type)
	{
		return Cache(type).Count;
	}

	public void RemoveCache(SceneData.SceneType type, int index)
	{
		Destroy(Cache(type)[index].gameObject);
		// Later segments keep their positions and move down one index.
		Cache(type).RemoveAt(index);
	}

	public void Clear(SceneData.SceneType type)
	{
		foreach (SceneRoot root in Cache(type))
		{
			Destroy(root.gameObject);
		}
		Cache(type).Clear();
	}

	private List<SceneRoot> Cache(SceneData.SceneType type)
	{
		List<SceneRoot> roots;
		if (!cache.TryGetValue(type, out roots))
		{
			cache[type] = roots = new List<SceneRoot>();
		}
		return roots;
	}

	private void Load(SceneData row)
	{
		List<SceneRoot> roots = Cache(row.type);
		SceneRoot root = new GameObject(row.resName).AddComponent<SceneRoot>();
		root.ResName = row.resName;
		root.SkyMaterial = Resources.Load<Material>("Sky/" + row.resName);
		if (roots.Count > 0)
		{
			SceneRoot last = roots[roots.Count - 1];
			// With the default Length of 40, a segment after one at z 0 starts at z 40.
			root.transform.position = last.transform.position + Vector3.forward * last.Length;
		}
		// Unity's null check also passes once the current root is destroyed, so the next segment
		// loaded takes its place.
		if (!SceneRootNow)
		{
			SceneRootNow = root;
		}
		roots.Add(root);
		if (OnSceneReady != null)
		{
			OnSceneReady(root);
		}
	}
}
