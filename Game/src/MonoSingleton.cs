using UnityEngine;

/// <summary>
/// 场景单例: 第一次取 Instance 时在自己的物体上创建, 场景卸载后重新创建.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (!instance)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
