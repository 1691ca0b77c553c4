/*
 * Reads and writes player settings through PlayerPrefs, giving a default when a key was never set.
 */
using UnityEngine;

/// <summary>
/// 存档(PlayerPrefs).
/// </summary>
public static class SaveDataManager
{
	/// <summary>
	/// Role 1 is used when no role was saved.
	/// </summary>
	public static int CurrentRoleID { get { return PlayerPrefs.GetInt("CurrentRoleID", 1); } }
	// 0 为没有接力角色
	public static int RelayRoleID { get { return PlayerPrefs.GetInt("RelayRoleID", 0); } }
	/// <summary>
	/// The Tiger values read as 0 when unset, and their setters write through to PlayerPrefs.
	/// </summary>
	public static int TigerPurifyFinish { get { return PlayerPrefs.GetInt("TigerPurifyFinish"); } set { PlayerPrefs.SetInt("TigerPurifyFinish", value); } }
	public static int TigerMoveType { get { return PlayerPrefs.GetInt("TigerMoveType"); } set { PlayerPrefs.SetInt("TigerMoveType", value); } }
	public static int TigerMoveForwardFinish { get { return PlayerPrefs.GetInt("TigerMoveForwardFinish"); } set { PlayerPrefs.SetInt("TigerMoveForwardFinish", value); } }
	public static int TigerMoveBackFinish { get { return PlayerPrefs.GetInt("TigerMoveBackFinish"); } set { PlayerPrefs.SetInt("TigerMoveBackFinish", value); } }

	/// <summary>
	/// 该角色的技能时长(秒), 默认 10 秒.
	/// </summary>
	public static float GetRoleIDDuration(int roleId)
	{
		// The key ends with the role id, so role 3 reads RoleIDDuration3.
		return PlayerPrefs.GetFloat("RoleIDDuration" + roleId, 10f);
	}
}
