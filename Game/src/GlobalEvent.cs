/*
 * Dispatches named events to their handlers and keeps running totals per task condition.
 */
using System;
using System.Collections.Generic;
using GameCommon;

/// <summary>
/// 全局事件: 按名字通知监听者; 记录本局各任务条件的进度.
/// </summary>
public class GlobalEvent : MonoSingleton<GlobalEvent>
{
	private readonly Dictionary<string, Action<object>> listeners = new Dictionary<string, Action<object>>();
	public readonly Dictionary<TaskData.eTaskConditionType, int> TaskProgress = new Dictionary<TaskData.eTaskConditionType, int>();

	public void AddListener(string name, Action<object> handler)
	{
		Action<object> handlers;
		listeners.TryGetValue(name, out handlers);
		// A missing name yields null, and null plus a handler is that handler; registering the
		// same handler twice calls it twice.
		listeners[name] = handlers + handler;
	}

	public void Notify(string name, object arg)
	{
		Action<object> handlers;
		if (listeners.TryGetValue(name, out handlers))
		{
			handlers(arg);
		}
	}

	public static void NotifyTaskChanged(TaskData.eTaskConditionType condition, int count)
	{
		int progress;
		Instance.TaskProgress.TryGetValue(condition, out progress);
		// Counts start from zero and add up: notifying 3 and then 2 for one condition leaves 5.
		Instance.TaskProgress[condition] = progress + count;
	}
}
