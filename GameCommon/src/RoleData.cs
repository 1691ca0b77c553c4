/*
 * Fills a role record from a JSON object key by key, keeping each field's initializer when its key
 * is absent, and returns the same instance.
 */
using System;
using System.Collections;

namespace GameCommon
{
	[Serializable]
	public class RoleData : IDataCell
	{
		// 角色ID
		public int ID = 1;
		// 角色名
		public string Name = string.Empty;
		// 角色性别
		public SelSex Sex = SelSex.Boy;
		// 技能名
		public string Skill = string.Empty;
		// 技能描述
		public string Message = string.Empty;
		// 角色模型名
		public string Model = string.Empty;

		public RoleData()
		{
		}

		protected override IDataCell Deserialize(string json)
		{
			var jsonData = MiniJSON.JsonDecode(json) as Hashtable;
			if (jsonData.ContainsKey("ID"))
				this.ID = Utility.StringToInt32(jsonData["ID"].ToString());
			if (jsonData.ContainsKey("Name"))
				this.Name = Utility.StringToString(jsonData["Name"].ToString());
			// Enum.Parse ignores case and also accepts numbers, so "girl" and "2" both give Girl;
			// an empty value gives (SelSex)0, which is neither Boy nor Girl and replaces the Boy
			// initializer.
			if (jsonData.ContainsKey("Sex"))
				this.Sex = Utility.StringToEnum<SelSex>(jsonData["Sex"].ToString());
			if (jsonData.ContainsKey("Skill"))
				this.Skill = Utility.StringToString(jsonData["Skill"].ToString());
			if (jsonData.ContainsKey("Message"))
				this.Message = Utility.StringToString(jsonData["Message"].ToString());
			if (jsonData.ContainsKey("Model"))
				this.Model = Utility.StringToString(jsonData["Model"].ToString());
			return this;
		}
	}
}
