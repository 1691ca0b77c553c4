/*
 * Splits table text on newlines and passes each non-blank line to Deserialize on a new T.
 */
using System;
using System.Collections.Generic;

namespace GameCommon
{
	/// <summary>
	/// 数据表行的基类: 表文本每行一个 JSON 对象, 空行跳过
	/// </summary>
	[Serializable]
	public abstract class IDataCell
	{
		protected abstract IDataCell Deserialize(string json);

		public static List<T> ParseTable<T>(string table) where T : IDataCell, new()
		{
			List<T> rows = new List<T>();
			foreach (string line in table.Split('\n'))
			{
				if (line.Trim().Length > 0)
				{
					// Deserialize must return a T, or this cast throws.
					rows.Add((T)new T().Deserialize(line));
				}
			}
			return rows;
		}
	}
}
