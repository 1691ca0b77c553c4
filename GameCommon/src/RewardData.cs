/*
 * Decodes one JSON object into a reward record of integer amounts. Each field whose key is present
 * is converted with Utility.StringToInt32, and fields whose keys are absent keep their initializer
 * values.
 */
using System;
using System.Collections;

namespace GameCommon
{
	[Serializable]
	public class RewardData : IDataCell
	{
		// 奖励ID
		public int ID = 1;
		// 道具ID
		public int ItemID = 1;
		// 数量
		public int Count = 0;
		// 金币数量
		public int GoldCount = 0;
		// 钻石数量
		public int DiamondCount = 0;
		// 碎片数量
		public int Petchip = 0;
		// 桃子数量
		public int Peach = 0;

		public RewardData()
		{
		}

		protected override IDataCell Deserialize(string json)
		{
			// If the decoded value is not a Hashtable, jsonData is null and the first ContainsKey
			// call throws a NullReferenceException.
			var jsonData = MiniJSON.JsonDecode(json) as Hashtable;
			if (jsonData.ContainsKey("ID"))
			{
				// An empty value gives 0, and a non-integer string such as "2.5" makes
				// Convert.ToInt32 throw a FormatException.
				this.ID = Utility.StringToInt32(jsonData["ID"].ToString());
			}
			if (jsonData.ContainsKey("ItemID"))
			{
				this.ItemID = Utility.StringToInt32(jsonData["ItemID"].ToString());
			}
			if (jsonData.ContainsKey("Count"))
			{
				this.Count = Utility.StringToInt32(jsonData["Count"].ToString());
			}
			if (jsonData.ContainsKey("GoldCount"))
			{
				this.GoldCount = Utility.StringToInt32(jsonData["GoldCount"].ToString());
			}
			if (jsonData.ContainsKey("DiamondCount"))
			{
				this.DiamondCount = Utility.StringToInt32(jsonData["DiamondCount"].ToString());
			}
			if (jsonData.ContainsKey("Petchip"))
			{
				this.Petchip = Utility.StringToInt32(jsonData["Petchip"].ToString());
			}
			if (jsonData.ContainsKey("Peach"))
			{
				this.Peach = Utility.StringToInt32(jsonData["Peach"].ToString());
			}

			return this;
		}
	}
}
