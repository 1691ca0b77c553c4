using GameCommon;
using UnityEngine;
using Xunit;

public class GameTests : GameWorld
{
	[Fact]
	public void StartBuildsTheRunAndEntersEndless()
	{
		// One frame in the constructor is enough for the flow to be in ENDLESS already.
		Assert.Equal((long)GameStatus.ENDLESS, flow.CurrentState);
		Assert.NotNull(pb.transform.Find("role_01"));
		Assert.NotNull(RuntimeGlobalValue.FollowCameraObj.GetComponent<Skybox>());
		Assert.IsType<UI_Main>(UIManager.Instance.GetUI(UIType.UI_Main));
		Assert.Equal(2, SceneAssetManager.Instance.GetCacheCount(SceneData.SceneType.Normal));
		Assert.Equal("scene_haibian_01", SceneAssetManager.Instance.SceneRootNow.ResName);
		Run(1f);
		Assert.InRange(pb.transform.position.z, 5.5f, 6.5f);
	}

	[Fact]
	public void CoinsRunIntoAreCreditedAndScored()
	{
		// The stub's bool operator is false once an object is destroyed, so Assert.False(gold)
		// means the coin was taken.
		ScenceInteractItem gold = Lay(InteractItemType.gold, 2f);
		Lay(InteractItemType.silver, 4f);
		Lay(InteractItemType.copper, 6f);
		Run(1.2f);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Data.goldCoins, Data.silverCoins, Data.copperCoins });
		// Gold, silver and copper together score 70.
		Assert.Equal("70", Hud(UIEventType.ShowPoints));
		Assert.False(gold);
	}

	[Fact]
	public void OtherPickupsPayByTheirOwnRules()
	{
		Lay(InteractItemType.infinity_copper, 2f);
		Lay(InteractItemType.infinity_silver, 3f);
		Lay(InteractItemType.Jbox_rain, 4f);
		// With modelId 2 the energy box spawns the object named TreasureBox_Energy_zi.
		Lay(InteractItemType.energyBox, 5f).InnerData.modelId = 2;
		Run(1f);
		Assert.Equal(new[] { 2, 2, 4 }, new[] { Data.goldCoins, Data.silverCoins, Data.copperCoins });
		Assert.Equal("80", Hud(UIEventType.ShowPoints));
		Assert.NotNull(GameObject.Find("TreasureBox_Energy_zi"));
		Assert.Equal(1, GlobalEvent.Instance.TaskProgress[TaskData.eTaskConditionType.TotalCoin]);
	}

	[Fact]
	public void AStoneAheadKillsAndTheDeadTakeNothing()
	{
		Lay(InteractItemType.stone, 2f);
		Run(0.5f);
		Assert.Equal((long)PlayerStateID.DEAD, pb.CurrentState);
		// Laid on the dead player's own spot, the coin stays and nothing is credited.
		ScenceInteractItem gold = Lay(InteractItemType.gold, 0f);
		Run(0.5f);
		Assert.True(gold);
		Assert.Equal(0, Data.goldCoins);
	}

	[Fact]
	public void AStoneUnderThePlayerIsStompedForAFlyingCoin()
	{
		// Laid 0.7 below, the stone is under the player: it is stomped (state 4, one monster),
		// then pays one gold coin and 190 points, and is gone within 3 s.
		ScenceInteractItem stone = Lay(InteractItemType.stone, 2f, -0.7f);
		Run(0.4f);
		Assert.Equal(4, pb.CurrentState);
		Assert.Equal(1, Data.monsters);
		Run(0.6f);
		Assert.Equal(1, Data.goldCoins);
		Assert.Equal("190", Hud(UIEventType.ShowPoints));
		Run(2f);
		Assert.False(stone);
	}

	[Fact]
	public void TrapsFollowTheirRules()
	{
		// While invincible, a stone is passed at SPEED with its collider turned off, but a booster
		// still kills.
		Endless.invincible = true;
		ScenceInteractItem stone = Lay(InteractItemType.stone, 2f);
		Run(0.5f);
		Assert.Equal((long)GameStatus.SPEED, pb.CurrentState);
		Assert.False(stone.collider.enabled);

		Lay(InteractItemType.booster, 2f);
		Run(0.5f);
		Assert.Equal((long)PlayerStateID.DEAD, pb.CurrentState);

		Endless.invincible = false;
		foreach (InteractItemType lethal in new[] { InteractItemType.holeAll, InteractItemType.roller })
		{
			// The state is set back to SPEED before each lay, since the previous trap left the
			// player dead.
			pb.SetState((long)GameStatus.SPEED);
			Lay(lethal, 1f);
			Run(0.3f);
			Assert.Equal((long)PlayerStateID.DEAD, pb.CurrentState);
		}

		pb.SetState((long)GameStatus.SPEED);
		Lay(InteractItemType.redMountain, 1f, 0.7f);
		Run(0.3f);
		Assert.Equal(13, pb.CurrentState);

		pb.SetState((long)GameStatus.SPEED);
		// Ten ahead and three aside, the barrel is out of the player's way; it only matters if the
		// box gives the fall effect, which turns it into gold.
		ScenceInteractItem barrel = Lay(InteractItemType.barrel, 10f, 0f, 3f);
		ScenceInteractItem box = Lay(InteractItemType.rainbowBox, 1f);
		Vector3 spot = box.transform.position;
		// At most ten frames, stopping once the box's collider is off.
		for (int i = 0; i < 10 && box.collider.enabled; i++)
		{
			Run(0.02f);
		}
		Assert.Equal(13, pb.CurrentState);
		Assert.False(box.collider.enabled);
		// With the box's collider off, the first layer-10 hit at its spot is the item it left
		// behind.
		ScenceInteractItem left = Physics.OverlapSphere(spot, 0f, 1 << 10)[0].GetComponent<ScenceInteractItem>();
		Run(1f);
		Assert.False(left);
		// left is destroyed by now, but its InnerData can still be read; the switch checks the
		// effect matching the item's type.
		Assert.True(left.InnerData.type switch
		{
			InteractItemType.Magnet => pb.GetComponent<MagnetControl>(),
			InteractItemType.energyDetect => pb.GetComponent<EnergyDetectControl>(),
			InteractItemType.Shield or InteractItemType.strongShield => pb.GetComponent<ShieldControl>(),
			InteractItemType.EnergyProp => pb.GetComponent<EnergyUpControl>(),
			InteractItemType.fall => barrel.InnerData.type == InteractItemType.gold,
			_ => Hud(UIEventType.ShowLogoEffect) == "加速前进",
		});
	}

	[Fact]
	public void ABoostCircleFliesItsPathThenLands()
	{
		Lay(InteractItemType.boostCircle, 2f).InnerData.param = Path(0.2f, new[] { 0f, 2f, 2f }, new[] { 0f, 0f, 6f });
		Run(0.3f);
		Assert.Equal(8, pb.CurrentState);
		Assert.True(pb.GetComponent<Animation>().IsPlaying("JumpFly"));
		Run(0.6f);
		Assert.Equal(12, pb.CurrentState);
		Assert.True(pb.GetComponent<Animation>().IsPlaying("Run"));
		Assert.InRange(pb.transform.position.z, 8f, 11f);
	}

	[Fact]
	public void TriggersFollowTheirRules()
	{
		// Without a path parameter a boost circle gives state 2 instead of a flight.
		Lay(InteractItemType.boostCircle, 1f);
		Run(0.3f);
		Assert.Equal(2, pb.CurrentState);

		// In state 7 a tunnel exit is left in place.
		pb.SetState(7);
		ScenceInteractItem ignored = Lay(InteractItemType.tunnelExitHoler, 1f);
		Run(0.3f);
		Assert.True(ignored);

		pb.SetState((long)GameStatus.SPEED);
		Lay(InteractItemType.trageenway, 1f).InnerData.simpleData = "1";
		Run(0.3f);
		Assert.Equal(14, pb.CurrentState);
		Run(1f);
		Assert.Equal((long)GameStatus.SPEED, pb.CurrentState);

		Lay(InteractItemType.Chain, 1f).InnerData.param = Path(0f, new[] { 0f, 3f, 0f });
		Run(0.3f);
		Assert.NotNull(pb.GetComponent<ChainControl>());
		Run(0.5f);
		Assert.Null(pb.GetComponent<ChainControl>());
		Assert.InRange(pb.transform.position.y, 2.9f, 3.1f);

		GameObject camera = RuntimeGlobalValue.FollowCameraObj;
		ScenceInteractItem shot = Lay(InteractItemType.cameraControl, 1f);
		// Path points are offsets from the item, so the shot ends at the item's position plus
		// (0,5,5).
		shot.InnerData.param = Path(0f, new[] { 0f, 5f, 0f }, new[] { 0f, 5f, 5f });
		Vector3 end = shot.transform.position + new Vector3(0f, 5f, 5f);
		Run(0.3f);
		// Up to 150 frames (3 s), until CameraControl removes itself.
		for (int i = 0; i < 150 && camera.GetComponent<CameraControl>(); i++)
		{
			Run(0.02f);
		}
		Assert.Null(camera.GetComponent<CameraControl>());
		Assert.InRange(Vector3.Distance(end, camera.transform.position), 0f, 0.01f);
		Run(0.02f);
		// One frame later the camera is back at its follow offset of (0,2,-4) from the player.
		Assert.InRange(Vector3.Distance(pb.transform.position + new Vector3(0f, 2f, -4f), camera.transform.position), 0f, 0.2f);
	}

	[Fact]
	public void ASceneEntranceMakesItsRootCurrent()
	{
		SceneRoot root = new GameObject("scene_shanlin_01").AddComponent<SceneRoot>();
		root.ResName = "scene_shanlin_01";
		root.SkyMaterial = new Material();
		object entered = null;
		GlobalEvent.Instance.AddListener("Enter_New_Scene", name => entered = name);
		// Entering through sRoot makes the root current, puts its sky material on the camera and
		// sends its ResName with Enter_New_Scene.
		Lay(InteractItemType.specialstartexit, 1f).sRoot = root;
		Run(0.3f);
		Assert.Same(root, SceneAssetManager.Instance.SceneRootNow);
		Assert.Same(root.SkyMaterial, RuntimeGlobalValue.FollowCameraObj.GetComponent<Skybox>().material);
		Assert.Equal("scene_shanlin_01", entered);
	}

	[Fact]
	public void AShieldMakesTheRunInvincibleForFiveSeconds()
	{
		Lay(InteractItemType.Shield, 1f);
		Run(0.5f);
		Assert.True(Endless.invincible);
		Assert.Equal("Shield", Hud(UIEventType.ShowGameTip));
		// At 5.5 s in total the shield and its invincibility are both gone.
		Run(5f);
		Assert.False(Endless.invincible);
		Assert.Null(pb.GetComponent<ShieldControl>());
	}

	[Fact]
	public void AMagnetPullsACoinInRangeToThePlayer()
	{
		Lay(InteractItemType.Magnet, 1f);
		ScenceInteractItem coin = Lay(InteractItemType.gold, 4f, 0f, 3f);
		Run(1.5f);
		Assert.False(coin);
		Assert.Equal(1, Data.goldCoins);
		Run(5f);
		Assert.Null(pb.GetComponent<MagnetControl>());
	}

	[Fact]
	public void OtherPowerUpsAddTheirControls()
	{
		ScenceInteractItem barrel = Lay(InteractItemType.barrel, 15f, 0f, 3f);
		Lay(InteractItemType.fall, 1f);
		Lay(InteractItemType.strongShield, 2f);
		Lay(InteractItemType.EnergyProp, 3f);
		Run(0.6f);
		Assert.Equal(InteractItemType.gold, barrel.InnerData.type);
		Assert.Equal(InteractItemType.cloak, pb.GetComponent<ShieldControl>().ControlType);
		Assert.Equal(1, GlobalEvent.Instance.TaskProgress[TaskData.eTaskConditionType.Tough]);
		Assert.Equal("EnergyUp", Hud(UIEventType.ShowGameTip));
		Assert.NotNull(pb.GetComponent<EnergyUpControl>());
		Run(5f);
		Assert.Null(pb.GetComponent<EnergyUpControl>());
	}

	[Fact]
	public void SpeedUpMovesThePlayerAhead()
	{
		Lay(InteractItemType.upSpeed, 1f).InnerData.simpleData = "10";
		Run(0.5f);
		Assert.InRange(pb.transform.position.z, 12.5f, 13.5f);
		Assert.Equal("加速前进", Hud(UIEventType.ShowLogoEffect));

		Lay(InteractItemType.Jbox_speedup, 1f);
		Run(0.5f);
		Assert.InRange(pb.transform.position.z, 19.5f, 20.5f);

		pb.SetState(14);
		P_TravelTimeState travel = (P_TravelTimeState)pb.GetState(14);
		Lay(InteractItemType.upSpeed, 1f);
		Run(0.2f);
		// In state 14 the upSpeed item sets the travel speed to 24 and turbo on, and after 1 s it
		// is back at 12.
		Assert.Equal(24f, travel.speed);
		Assert.True(RuntimeGlobalValue.FollowCamera.targetTurboMode);
		Run(1f);
		Assert.Equal(12f, travel.speed);
	}

	[Fact]
	public void BossModeRunsHighAboveThenReturns()
	{
		flow.SetState((long)GameStatus.BOSS);
		Assert.Equal(3000f, pb.transform.position.y);
		BossBehaviour boss = pb.FightingBoss;
		Assert.NotNull(boss);
		// After 5 s in boss mode the distance HUD reads 30 and three boss scenes are cached.
		Run(5f);
		Assert.Equal("30", Hud(UIEventType.ShowDistance));
		Assert.Equal(3, SceneAssetManager.Instance.GetCacheCount(SceneData.SceneType.Boss));
		// By 15.5 s the mode has returned to ENDLESS, destroyed the boss, emptied the boss cache
		// and brought the player back down from y 3000.
		Run(10.5f);
		Assert.Equal((long)GameStatus.ENDLESS, flow.CurrentState);
		Assert.False(boss);
		Assert.Equal(0, SceneAssetManager.Instance.GetCacheCount(SceneData.SceneType.Boss));
		Assert.True(pb.transform.position.y < 1f);
	}

	[Fact]
	public void ADeadBossEndsBossModeAtOnce()
	{
		flow.SetState((long)GameStatus.BOSS);
		pb.FightingBoss.State = BossBehaviour.eBossState.Death;
		// Five frames are enough for a dead boss to end the mode.
		Run(0.1f);
		Assert.Equal((long)GameStatus.ENDLESS, flow.CurrentState);
	}
}
