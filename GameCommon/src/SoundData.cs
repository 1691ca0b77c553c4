/*
 * Builds a sound entry from a JSON object, holding a role id, a SoundID and a resource string,
 * each kept at its initializer when its key is absent.
 */
using System;
using System.Collections;
namespace GameCommon
{
	[Serializable]
	public class SoundData:IDataCell
	{
		/// <summary>
		/// 角色ID
		/// </summary>
		public int RoleID = -1;
		/// <summary>
		/// 音效ID
		/// </summary>
		public SoundID SoundID = SoundID.None;

		/// <summary>
		/// 音效资源路径
		/// </summary>
		public string ResName = string.Empty;

		public SoundData()
		{
		}
		
		protected override IDataCell Deserialize(string json)
		{
			var jsonData = MiniJSON.JsonDecode(json) as Hashtable;
			if (jsonData.ContainsKey("RoleID"))
				this.RoleID = Utility.StringToInt32(jsonData["RoleID"].ToString());
			if(jsonData.ContainsKey("SoundID"))
				this.SoundID = Utility.StringToEnum<SoundID>(jsonData["SoundID"].ToString(), GameCommon.SoundID.None);
			if (jsonData.ContainsKey("ResName"))
				this.ResName = Utility.StringToString(jsonData["ResName"].ToString());
			return this;
        }
	}
}
