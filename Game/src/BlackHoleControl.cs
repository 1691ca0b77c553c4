/// <summary>
/// 黑洞: 沿路径移动.
/// </summary>
public class BlackHoleControl : PathFollowControl
{
}
