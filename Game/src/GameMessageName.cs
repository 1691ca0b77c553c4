/// <summary>
/// SendMessage 的消息名.
/// </summary>
public static class GameMessageName
{
	public const string OnMeetScenceInteractItem = "OnMeetScenceInteractItem";
}
