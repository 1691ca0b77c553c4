/*
 * Passes log messages straight to Unity's Debug.Log.
 */
using UnityEngine;

public static class Debuger
{
	public static void Log(string message)
	{
		Debug.Log(message);
	}
}
