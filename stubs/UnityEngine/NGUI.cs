// Stand-in for NGUI's widgets and tweener (global namespace, as in a Unity project); not NGUI's
// code. Nothing is drawn: a sprite keeps its name, a label its text; a tweener only plays.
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
	public void ResetToBeginning() { }
	public void Play() { enabled = true; }
}
