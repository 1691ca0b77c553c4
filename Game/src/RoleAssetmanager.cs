/*
 * Reads the role table once, when Instance is first used, and maps a role id to its model name.
 */
using System.Collections.Generic;
using UnityEngine;
using GameCommon;

/// <summary>
/// 角色数据(Resources/Data/RoleData.txt).
/// </summary>
public class RoleAssetmanager
{
	public static readonly RoleAssetmanager Instance = new RoleAssetmanager();

	private readonly List<RoleData> rows = IDataCell.ParseTable<RoleData>(Resources.Load<TextAsset>("Data/RoleData").text);

	/// <summary>
	/// 角色的模型名.
	/// </summary>
	public string GetRoleData(int id)
	{
		// The id must be in the table; otherwise Find returns null and reading Model throws.
		return rows.Find(r => r.ID == id).Model;
	}
}
