/// <summary>
/// 一局的收获.
/// </summary>
public class OneTurnData
{
	public int copperCoins = 0;
	public int silverCoins = 0;
	public int goldCoins = 0;
	public int monsters = 0;

	/// <summary>
	/// Adds to the gold count only; each gold counts 40 points in CurrentScore.
	/// </summary>
	public void AddCoin(int count)
	{
		this.goldCoins += count;
	}
}
