/// <summary>
/// 攀爬墙面: 沿路径移动.
/// </summary>
public class ClimbingWallControl : PathFollowControl
{
}
