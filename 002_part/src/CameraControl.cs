/// <summary>
/// 镜头动画: 沿路径移动.
/// </summary>
public class CameraControl : PathFollowControl
{
}
