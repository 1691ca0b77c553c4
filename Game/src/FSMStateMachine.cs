/*
 * Keeps states by id and forwards Enter, Run and Exit to the state object for the current id; an
 * id with no object is still a valid state, in which nothing runs.
 */
using System.Collections.Generic;

/// <summary>
/// GameFlow 与 PlayerBehaviour 共用的状态机: 按 id 保存状态; 没有状态对象的 id 也可以是当前状态.
/// </summary>
public class FSMStateMachine<T>
{
	private readonly T owner;
	private readonly Dictionary<long, FSMState<T>> states = new Dictionary<long, FSMState<T>>();

	public long CurrentState { get; private set; }

	/// <summary>
	/// The initial state's Enter is not called; a later state in list replaces an earlier one with
	/// the same id.
	/// </summary>
	public FSMStateMachine(T owner, long initialState, params FSMState<T>[] list)
	{
		this.owner = owner;
		this.CurrentState = initialState;
		foreach (FSMState<T> state in list)
		{
			this.states[state.Id] = state;
		}
	}

	public FSMState<T> GetState(long id)
	{
		FSMState<T> state;
		return this.states.TryGetValue(id, out state) ? state : null;
	}

	/// <summary>
	/// 先退出当前状态, 再进入新状态.
	/// </summary>
	public void SetState(long id)
	{
		// Exit runs before CurrentState changes and Enter after it; setting the current id again
		// exits and re-enters that state.
		FSMState<T> old = GetState(this.CurrentState);
		if (old != null)
		{
			old.Exit(this.owner);
		}
		this.CurrentState = id;
		FSMState<T> next = GetState(id);
		if (next != null)
		{
			next.Enter(this.owner);
		}
	}

	public void Run()
	{
		FSMState<T> current = GetState(this.CurrentState);
		if (current != null)
		{
			current.Run(this.owner);
		}
	}
}
