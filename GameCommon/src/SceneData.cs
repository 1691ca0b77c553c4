/*
 * Reads a scene record from a JSON object, converting id and group to integers and type to the
 * nested SceneType flags, and leaves any field whose key is absent at its initializer.
 */
using System;
using System.Collections;

namespace GameCommon
{
	[Serializable]
	public class SceneData : IDataCell
	{
		//场景ID
		public int id = 0;
        //场景类型
		public SceneType type = SceneType.Normal;
		//场景名称
		public string name = string.Empty;
		//场景资源名
		public string resName = string.Empty;
		//标记场景组
		public int group = 0;

		public SceneData()
		{ }

		protected override IDataCell Deserialize(string json)
		{
			var jsonData = MiniJSON.JsonDecode(json) as Hashtable;
			if (jsonData.ContainsKey("id"))
				this.id = Utility.StringToInt32(jsonData["id"].ToString());
			if (jsonData.ContainsKey("name"))
				this.name = Utility.StringToString(jsonData["name"].ToString());
			if (jsonData.ContainsKey("resName"))
				this.resName = Utility.StringToString(jsonData["resName"].ToString());
			if (jsonData.ContainsKey("group"))
				this.group = Utility.StringToInt32(jsonData["group"].ToString());
            if (jsonData.ContainsKey("type"))
                this.type = Utility.StringToEnum<SceneType>(jsonData["type"].ToString());
			return this;
		}

		[Flags]
		public enum SceneType
		{
			Normal = 1 << 0,
			Travel = 1 << 1,
			Reward = 1 << 2,
            Boss = 1 << 3,
            Background = 1 << 4,
            /// <summary>
            /// All sets bits 0 through 7, so it covers the five named bits plus three bits with no
            /// name.
            /// </summary>
            All = 0xFF
		}
	}
}
