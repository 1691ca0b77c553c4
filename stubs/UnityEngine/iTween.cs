// Stand-in for iTween (global namespace, as in a Unity project); not iTween's code. MoveTo,
// RotateTo and ShakeRotation tween the transform linearly over "time" and send "oncomplete" to
// "oncompletetarget" (or the object) at the end; a looping tween starts over.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }
	public enum LoopType { none, loop, pingPong }

	private Hashtable args;
	private Action<float> apply;
	private float elapsed;

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3[] path = args["path"] as Vector3[] ?? new[] { t.position, Axes(t.position, args) };
		float length = 0f;
		for (int i = 1; i < path.Length; i++)
		{
			length += Vector3.Distance(path[i - 1], path[i]);
		}
		Launch(target, args, f =>
		{
			float d = f * length;
			int i = 1;
			for (; i < path.Length - 1 && d > Vector3.Distance(path[i - 1], path[i]); i++)
			{
				d -= Vector3.Distance(path[i - 1], path[i]);
			}
			t.position = path.Length == 1 ? path[0] : Vector3.MoveTowards(path[i - 1], path[i], d);
		});
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 from = t.eulerAngles, to = Axes(from, args);
		Vector3 turn = new Vector3(Mathf.DeltaAngle(from.x, to.x), Mathf.DeltaAngle(from.y, to.y), Mathf.DeltaAngle(from.z, to.z));
		Launch(target, args, f => t.eulerAngles = from + turn * f);
	}

	/// <summary>Shakes by up to the given angles, less as the time runs out, and ends where it began.</summary>
	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		Transform t = target.transform;
		Vector3 from = t.eulerAngles, amount = Axes(Vector3.zero, args);
		Launch(target, args, f => t.eulerAngles = f >= 1f ? from : from + Vector3.Scale(amount, new Vector3(
			UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f))) * (1f - f));
	}

	private static Vector3 Axes(Vector3 v, Hashtable args)
	{
		Func<string, float, float> get = (key, d) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : d;
		return new Vector3(get("x", v.x), get("y", v.y), get("z", v.z));
	}

	private static void Launch(GameObject target, Hashtable args, Action<float> apply)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.apply = apply;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float f = Mathf.Clamp01(elapsed / Convert.ToSingle(args["time"] ?? 1f));
		apply(f);
		if (f < 1f)
		{
			return;
		}
		if (args["looptype"] is LoopType loop && loop != LoopType.none)
		{
			elapsed = 0f;
			return;
		}
		Destroy(this);
		if (args["oncomplete"] is string message)
		{
			(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
