// Stand-in for NGUI's widgets and tweener (global namespace, as in a Unity project); not NGUI's
// code. Nothing is drawn: a sprite keeps its name, a label its text, a tweener its factor.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public float tweenFactor;

	public void ResetToBeginning() { tweenFactor = 0f; }
	public void Play() { enabled = true; }

	void Update()
	{
		tweenFactor = Mathf.Clamp01(tweenFactor + Time.deltaTime / duration);
	}
}
