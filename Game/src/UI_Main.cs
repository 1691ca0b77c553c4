using UnityEngine;

/// <summary>
/// 主界面: 变身加分的图标与数字(各带一个 UITweener), 以及每种 UIEventType 一个标签.
/// 控件在 Awake 中创建, 与预制体中的一致.
/// </summary>
public class UI_Main : MonoBehaviour
{
	public UISprite _addBianshenName;
	public UILabel _addLabel;
	// 按 UIEventType 排列
	public UILabel[] eventLabels;

	void Awake()
	{
		_addBianshenName = Widget<UISprite>("_addBianshenName");
		_addBianshenName.gameObject.AddComponent<UITweener>();
		_addLabel = Widget<UILabel>("_addLabel");
		_addLabel.gameObject.AddComponent<UITweener>();
		eventLabels = new UILabel[4];
		for (int i = 0; i < eventLabels.Length; i++)
		{
			eventLabels[i] = Widget<UILabel>(((UIEventType)i).ToString());
		}
	}

	private T Widget<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.parent = transform;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// 数字取整显示, 文字原样显示.
	/// </summary>
	public void OnUIEvent(UIEventType type, object arg)
	{
		eventLabels[(int)type].text = string.Format("{0:0}", arg);
	}
}
