public enum UIType
{
	UI_Main,
}

/// <summary>
/// Order must match UI_Main.eventLabels, which is indexed by these values and names labels after
/// them.
/// </summary>
public enum UIEventType
{
	ShowPoints,		//分数
	ShowGameTip,	//提示
	ShowLogoEffect,	//标语
	ShowDistance,	//距离
}
