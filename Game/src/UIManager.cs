/*
 * Opens and closes UI objects by name, with at most one open per name.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理: 按名字打开界面; 有同名类的界面挂上该组件, 其余为空物体.
/// </summary>
public class UIManager : MonoSingleton<UIManager>
{
	private readonly Dictionary<string, GameObject> uis = new Dictionary<string, GameObject>();

	public void ShowUI(string name, bool animate)
	{
		if (uis.ContainsKey(name))
		{
			return;
		}
		GameObject ui = new GameObject(name);
		// A name that resolves to a MonoBehaviour class, such as UI_Main, adds that class as a
		// component; otherwise the object stays empty.
		Type type = Type.GetType(name);
		if (type != null && type.IsSubclassOf(typeof(MonoBehaviour)))
		{
			ui.AddComponent(type);
		}
		uis[name] = ui;
	}

	public void CloseUI(string name)
	{
		GameObject ui;
		if (uis.TryGetValue(name, out ui))
		{
			Destroy(ui);
			uis.Remove(name);
		}
	}

	public MonoBehaviour GetUI(UIType type)
	{
		GameObject ui;
		// Returns the first MonoBehaviour on the object, or null when that UI is not open.
		return uis.TryGetValue(type.ToString(), out ui) ? ui.GetComponent<MonoBehaviour>() : null;
	}

	/// <summary>
	/// 交给主界面显示.
	/// </summary>
	public static void UIEventNotify(UIEventType type, object arg)
	{
		// Events sent while the main UI is closed are dropped.
		UI_Main main = Instance.GetUI(UIType.UI_Main) as UI_Main;
		if (main)
		{
			main.OnUIEvent(type, arg);
		}
	}
}
