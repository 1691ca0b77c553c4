using System;
using System.Collections.Generic;

namespace GameCommon
{
	/// <summary>
	/// 物件的移动路径参数
	/// </summary>
	[Serializable]
	public class IIParam_Move
	{
		// 路径耗时(秒)
		public float costTime = 0f;
		// 路径点, 每个为物件本地坐标的 x, y, z
		public List<float[]> points = new List<float[]>();
	}
}
