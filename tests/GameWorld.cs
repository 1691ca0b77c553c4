/*
 * Base for the power-up tests. Each instance resets the host and PlayerPrefs, starts GameFlow with
 * one 0.02 s frame, and keeps the flow and the local player. Test parallelization is disabled for
 * the assembly because this world is shared state.
 */
using GameCommon;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh scene with the game started as the host starts it: the GameFlow object, one frame.
/// </summary>
public abstract class GameWorld
{
	private const float Frame = 0.02f;
	protected readonly GameFlow flow;
	protected readonly PlayerBehaviour pb;

	protected GameWorld()
	{
		Host.Clear();
		PlayerPrefs.DeleteAll();
		new GameObject("GameFlow").AddComponent<GameFlow>();
		Host.RunFrame(Frame);
		flow = GameFlow.Instance;
		pb = flow.LocalPlayerObj.GetComponent<PlayerBehaviour>();
	}

	protected static void Run(float seconds)
	{
		// Rounds to whole frames, so 0.1 s gives 5 frames and 0.06 s gives 3.
		for (int i = 0; i < (int)System.Math.Round(seconds / Frame); i++)
		{
			Host.RunFrame(Frame);
		}
	}

	protected ScenceInteractItem Lay(InteractItemType type, float ahead, float up = 0f, float side = 0f)
	{
		// Offsets are taken from the player: ahead on z, up on y and side on x.
		return ScenceInteractObjectManager.Instance.CreatItem(type, pb.transform.position + new Vector3(side, up, ahead), -1);
	}

	protected static IIParam_Move Path(float costTime, params float[][] points)
	{
		return new IIParam_Move { costTime = costTime, points = new System.Collections.Generic.List<float[]>(points) };
	}

	protected static string Hud(UIEventType type)
	{
		// The label index is the enum's integer value.
		return ((UI_Main)UIManager.Instance.GetUI(UIType.UI_Main)).eventLabels[(int)type].text;
	}

	protected G_EndlessMode Endless { get { return (G_EndlessMode)flow.GetState((long)GameStatus.ENDLESS); } }
	protected OneTurnData Data { get { return flow.OneTurnData; } }
}
