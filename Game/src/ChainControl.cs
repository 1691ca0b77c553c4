/// <summary>
/// 锁链: 沿路径移动.
/// </summary>
public class ChainControl : PathFollowControl
{
}
