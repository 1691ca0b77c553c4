using System;

namespace GameCommon
{
	/// <summary>
	/// 场景物件数据
	/// </summary>
	[Serializable]
	public class InteractItemData
	{
		// 物件类型
		public InteractItemType type = InteractItemType.None;
		// 模型ID
		public int modelId = 0;
		// 简单参数, 如加速的前进距离; "0" 取默认值
		public string simpleData = "0";
		// 复杂参数, 如 IIParam_Move
		public object param = null;

		public T GetParam<T>() where T : class
		{
			return this.param as T;
		}
	}
}
