using UnityEngine;

/// <summary>
/// 场景中单位的基类.
/// </summary>
public abstract class UnitBehaviour : MonoBehaviour
{
	public abstract long CurrentState { get; }
}
