/// <summary>
/// 计分: 一枚金币抵 4 枚铜币或 2 枚银币, 每只怪 150 分.
/// </summary>
public class RewardAssetManager
{
	public static readonly RewardAssetManager Instance = new RewardAssetManager();

	public int CurrentScore()
	{
		OneTurnData data = GameFlow.Instance.OneTurnData;
		return 10 * (data.copperCoins + 2 * data.silverCoins + 4 * data.goldCoins) + 150 * data.monsters;
	}
}
