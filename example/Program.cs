// Plays the host's part, as Unity would: creates the GameFlow object as the first scene does, lays
// the items named on the command line on the track ahead of the player (TYPE or TYPE@Y, 5 units
// apart: the level content that scene art would hold; "boss" first enters boss mode through
// GameFlow.SetState), runs frames, and prints the HUD and OneTurnData as they change and at the end.
using System;
using GameCommon;
using UnityEngine;

public static class Program
{
	private const float Frame = 0.02f;

	public static void Main(string[] args)
	{
		new GameObject("GameFlow").AddComponent<GameFlow>();
		Host.RunFrame(Frame);
		GameFlow flow = GameFlow.Instance;
		Transform player = flow.LocalPlayerObj.transform;
		int laid = 0;
		foreach (string arg in args)
		{
			string[] parts = arg.Split('@');
			InteractItemType type = (InteractItemType)Enum.Parse(typeof(InteractItemType), parts[0], true);
			if (type == InteractItemType.boss && laid == 0)
			{
				flow.SetState((long)GameStatus.BOSS);
				continue;
			}
			float y = parts.Length > 1 ? float.Parse(parts[1]) : 0f;
			laid++;
			ScenceInteractObjectManager.Instance.CreatItem(type, player.position + new Vector3(0f, y, 5f * laid), -1);
		}

		string last = null;
		for (float t = 0f; t < laid * 5f / 6f + 3f; t += Frame)
		{
			Host.RunFrame(Frame);
			string line = Describe(flow);
			if (line != last)
			{
				Console.WriteLine("{0,6:0.00}s  {1}", Time.time, line);
				last = line;
			}
		}
		OneTurnData data = flow.OneTurnData;
		Console.WriteLine("end: gold {0}, silver {1}, copper {2}, monsters {3}, score {4}, run {5:0} m",
			data.goldCoins, data.silverCoins, data.copperCoins, data.monsters, RewardAssetManager.Instance.CurrentScore(), player.position.z);
	}

	private static string Describe(GameFlow flow)
	{
		UI_Main main = UIManager.Instance.GetUI(UIType.UI_Main) as UI_Main;
		long state = flow.LocalPlayerObj.GetComponent<PlayerBehaviour>().CurrentState;
		return string.Format("points {0}  distance {1}  tip {2}  player {3}",
			main.eventLabels[(int)UIEventType.ShowPoints].text ?? "-",
			main.eventLabels[(int)UIEventType.ShowDistance].text ?? "-",
			main.eventLabels[(int)UIEventType.ShowGameTip].text ?? "-",
			state == (long)PlayerStateID.DEAD ? "DEAD" : state.ToString());
	}
}
