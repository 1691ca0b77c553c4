using UnityEngine;

/// <summary>
/// 场景段的根物体.
/// </summary>
public class SceneRoot : MonoBehaviour
{
	public string ResName = string.Empty;
	// 场景段长度(米)
	public float Length = 40f;
	public Material SkyMaterial;
}
