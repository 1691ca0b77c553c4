/// <summary>
/// 状态 id: ENDLESS 与 BOSS 为流程状态, SPEED 与 TRANSFLY 为玩家状态.
/// 玩家的 2, 4, 7, 8, 12, 13, 14 号状态直接以数字使用.
/// </summary>
public enum GameStatus
{
	SPEED = 1,		//正常奔跑
	TRANSFLY = 3,	//变身飞行
	ENDLESS = 100,	//无尽模式
	BOSS = 101,		//Boss模式
}

public enum PlayerStateID
{
	DEAD = 5,		//死亡
}
