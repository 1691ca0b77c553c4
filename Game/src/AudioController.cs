/*
 * Plays sounds listed in the SoundData table loaded in Awake. It prefers the row for the current
 * role and falls back to the shared row. Looping requests use one AudioSource and one-shots use
 * the other, so a new one-shot cuts off the previous one-shot but leaves the music playing.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCommon;

/// <summary>
/// 播放音效: 取当前角色的 SoundData 行, 没有则取通用行(RoleID -1). 循环的音乐与音效各用一个 AudioSource.
/// </summary>
public class AudioController : MonoSingleton<AudioController>
{
	private List<SoundData> rows;
	private AudioSource sound;
	private AudioSource music;

	void Awake()
	{
		rows = IDataCell.ParseTable<SoundData>(Resources.Load<TextAsset>("Data/SoundData").text);
		sound = gameObject.AddComponent<AudioSource>();
		music = gameObject.AddComponent<AudioSource>();
	}

	public void Play(SoundID id, bool loop = false)
	{
		int roleId = SaveDataManager.CurrentRoleID;
		SoundData row = rows.Find(r => r.SoundID == id && r.RoleID == roleId) ?? rows.Find(r => r.SoundID == id && r.RoleID == -1);
		if (row == null)
		{
			return;
		}
		AudioSource source = loop ? music : sound;
		source.clip = Resources.Load<AudioClip>(row.ResName);
		source.loop = loop;
		source.Play();
	}
}
