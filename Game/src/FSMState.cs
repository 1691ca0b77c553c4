/// <summary>
/// 状态机的状态基类: 流程状态(游戏模式)与玩家状态共用, 以 id 区分.
/// </summary>
public abstract class FSMState<T>
{
	public long Id { get; private set; }

	public FSMState(long id)
	{
		this.Id = id;
	}

	public virtual void Enter(T owner) { }
	public virtual void Run(T owner) { }
	public virtual void Exit(T owner) { }
}
