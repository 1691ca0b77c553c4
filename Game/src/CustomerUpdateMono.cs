/*
 * Calls an action once after a delay in scaled time, using a coroutine on the singleton;
 * destroying or deactivating its object cancels pending timers.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 定时器.
/// </summary>
public class CustomerUpdateMono : MonoSingleton<CustomerUpdateMono>
{
	public void SetTimer(float seconds, Action done)
	{
		StartCoroutine(Timer(seconds, done));
	}

	private IEnumerator Timer(float seconds, Action done)
	{
		yield return new WaitForSeconds(seconds);
		done();
	}
}
