/*
 * Tests power-ups by adding their control components to the player, or to a bare tiger object.
 * Each test then steps simulated time with Run and checks items, player state, HUD labels and save
 * values. End times are checked from both sides, once just before the expected end and once just
 * after. Every test starts from the fresh world GameWorld builds, so counters begin at the same
 * point.
 */
using GameCommon;
using UnityEngine;
using Xunit;

public class PowerUpTests : GameWorld
{
	/// <summary>
	/// The duration of the current role; the transform tests wait this long for their controls to
	/// remove themselves.
	/// </summary>
	private static float RoleTime { get { return SaveDataManager.GetRoleIDDuration(SaveDataManager.CurrentRoleID); } }

	private static UI_Main Main { get { return (UI_Main)UIManager.Instance.GetUI(UIType.UI_Main); } }

	[Fact]
	public void MissilePowerShootsAnObstacleAheadThenEnds()
	{
		ScenceInteractItem roller = Lay(InteractItemType.roller, 3f);
		pb.gameObject.AddComponent<TransformMissileControl>();
		Run(0.1f);
		Assert.Equal("450", Main._addLabel.text);
		Assert.Equal("UI_Menu_shangangpao", Main._addBianshenName.spriteName);
		Assert.Equal(3, Data.monsters);
		// The roller still exists, but its collider has been switched off.
		Assert.False(roller.collider.enabled);
		Run(5f);
		Assert.Null(pb.GetComponent<TransformMissileControl>());
		Assert.Equal((long)GameStatus.SPEED, pb.CurrentState);
	}

	[Fact]
	public void PowerTransformPullsAnObstacleInThenEnds()
	{
		ScenceInteractItem roller = Lay(InteractItemType.roller, 2f);
		pb.gameObject.AddComponent<TransformPowerControl>();
		Run(0.06f);
		// After 3 frames the pulled roller has been retyped as lowLying.
		Assert.Equal(InteractItemType.lowLying, roller.InnerData.type);
		Run(0.2f);
		Assert.InRange(roller.transform.position.z, 0.3f, 1f);
		Assert.Null(roller.GetComponent<FlyObjControl>());
		// 0.26 s have passed, so this reaches about RoleTime - 0.14 s with the control still
		// attached; the next 0.3 s passes the end.
		Run(RoleTime - 0.4f);
		Assert.NotNull(pb.GetComponent<TransformPowerControl>());
		Run(0.3f);
		Assert.Null(pb.GetComponent<TransformPowerControl>());
	}

	[Fact]
	public void CarrotTransformTurnsAnObstacleIntoACarrotThenEnds()
	{
		ScenceInteractItem barrel = Lay(InteractItemType.barrel, 2f);
		// A collider on layer 10, 2 units to the side and 1 ahead, is placed in the scene before
		// the carrot control starts.
		GameObject post = new GameObject("post") { layer = 10 };
		post.AddComponent<Collider>();
		post.transform.position = pb.transform.position + new Vector3(2f, 0f, 1f);
		pb.gameObject.AddComponent<TransformCarrotControl>();
		Run(0.06f);
		Assert.Equal(InteractItemType.Carrot, barrel.InnerData.type);
		Run(0.4f);
		// Unity's bool conversion of a destroyed object is false, so this checks that the barrel
		// was destroyed.
		Assert.False(barrel);
		Assert.Equal((long)GameStatus.SPEED, pb.CurrentState);
		Run(RoleTime);
		Assert.Null(pb.GetComponent<TransformCarrotControl>());
	}

	[Fact]
	public void SwordTransformStrikesObstaclesAheadThenEnds()
	{
		ScenceInteractItem roller = Lay(InteractItemType.roller, 2f);
		ScenceInteractItem barrel = Lay(InteractItemType.barrel, 3f);
		pb.gameObject.AddComponent<TransformSwordControl>();
		Run(0.1f);
		Assert.False(barrel);
		Assert.True(roller);
		Assert.Null(roller.GetComponent<BoxCollider>());
		Assert.Equal(4, Data.monsters);
		Assert.Equal("900", Main._addLabel.text);
		Run(1f);
		Assert.Equal((long)GameStatus.SPEED, pb.CurrentState);
		Run(RoleTime);
		Assert.Null(pb.GetComponent<TransformSwordControl>());
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void WheelFliesTheRobotAlongItsPath(bool sprint)
	{
		// A shield or a sprint taken before the wheel runs out during the flight.
		if (sprint)
		{
			pb.gameObject.AddComponent<StartSprintControl>();
		}
		else
		{
			pb.gameObject.AddComponent<ShieldControl>().ControlType = InteractItemType.harden;
		}
		Run(4.6f);
		// The wheel is laid 4.6 s in, 1 unit ahead, with a path of two points that lasts 1 s.
		Lay(InteractItemType.wheel, 1f).InnerData.param = Path(1f, new[] { 0f, 2f, 3f }, new[] { 0f, 2f, 10f });
		Run(0.5f);
		Assert.Null(pb.GetComponent<ShieldControl>());
		Assert.Null(pb.GetComponent<StartSprintControl>());
		Assert.NotNull(pb.transform.Find("role_01_robot"));
		Assert.Equal((long)GameStatus.TRANSFLY, pb.CurrentState);
		Assert.True(Endless.invincible);
		// 1.5 s after the wheel is laid, past its 1 s path, the robot model is swapped back and
		// invincibility is cleared.
		Run(1f);
		Assert.Null(pb.transform.Find("role_01_robot"));
		Assert.NotNull(pb.transform.Find("role_01"));
		Assert.Equal((long)GameStatus.SPEED, pb.CurrentState);
		Assert.False(Endless.invincible);
		Assert.Null(pb.GetComponent<TransformFlyControl>());
	}

	[Theory]
	[InlineData(InteractItemType.harden, true, 5f)]
	[InlineData(InteractItemType.cloak, false, 6f)]
	public void ShieldLastsByItsType(InteractItemType type, bool invincible, float seconds)
	{
		pb.gameObject.AddComponent<ShieldControl>().ControlType = type;
		// Harden is checked at 4.8 s and 5.2 s, and cloak at 5.8 s and 6.2 s.
		Run(seconds - 0.2f);
		Assert.Equal(invincible, Endless.invincible);
		Assert.NotNull(pb.GetComponent<ShieldControl>());
		Run(0.4f);
		Assert.Null(pb.GetComponent<ShieldControl>());
		Assert.False(Endless.invincible);
	}

	[Fact]
	public void SprintAddsSpeedAndInvincibilityUntilItEnds()
	{
		float speed = pb.PawnControl.moveSpeed;
		pb.gameObject.AddComponent<ShieldControl>().ControlType = InteractItemType.cloak;
		Run(1.5f);
		pb.gameObject.AddComponent<StartSprintControl>();
		Run(0.1f);
		Assert.Equal(speed + 3, pb.PawnControl.moveSpeed);
		Assert.True(Endless.invincible);
		Run(4.6f);
		Assert.Null(pb.GetComponent<ShieldControl>());
		// At 6.2 s the cloak shield added at time 0 is gone, yet invincibility holds; it now comes
		// from the sprint added at 1.5 s.
		Assert.True(Endless.invincible);
		Run(0.4f);
		// By 5.1 s after it began, the sprint has ended and its +3 speed is removed.
		Assert.Equal(speed, pb.PawnControl.moveSpeed);
		Assert.False(Endless.invincible);

		pb.gameObject.AddComponent<StartSprintControl>();
		Run(0.1f);
		// Switching the flow to BOSS ends a running sprint early.
		flow.SetState((long)GameStatus.BOSS);
		Run(0.1f);
		Assert.Null(pb.GetComponent<StartSprintControl>());
		Assert.Equal(speed, pb.PawnControl.moveSpeed);
	}

	private static GameObject Tiger()
	{
		GameObject tiger = new GameObject("tiger");
		tiger.AddComponent<Animation>();
		tiger.AddComponent<PlayerAnimationController>();
		return tiger;
	}

	[Fact]
	public void TigerPurifyRisesTiltsThriceAndComesBack()
	{
		GameObject tiger = Tiger();
		tiger.AddComponent<TigerPurifyControl>();
		Run(2.1f);
		Assert.Equal(0.5f, tiger.transform.position.y, 2);
		Assert.Equal(270f, tiger.transform.eulerAngles.x, 1);
		Assert.NotNull(GameObject.Find("effect_citie_all"));
		// The finish flag is still 0 at 7.5 s and is set by 8.5 s.
		Run(5.4f);
		Assert.Equal(0, SaveDataManager.TigerPurifyFinish);
		Run(1f);
		Assert.Equal(1, SaveDataManager.TigerPurifyFinish);
		Assert.Equal(0f, tiger.transform.position.y, 2);
		Assert.True(tiger.GetComponent<Animation>().IsPlaying("Stand"));
		Assert.Null(tiger.GetComponent<TigerPurifyControl>());
	}

	[Fact]
	public void TigerMoveWalksBackOrForward()
	{
		GameObject tiger = Tiger();
		tiger.AddComponent<TigerMoveControl>();
		Run(2.1f);
		Assert.Equal(-1.05f, tiger.transform.position.z, 2);
		Assert.Equal(1, SaveDataManager.TigerMoveForwardFinish);
		Assert.True(tiger);

		// Move type 1 walks the tiger from -1.05 back to z 0 and then destroys it.
		SaveDataManager.TigerMoveType = 1;
		tiger.AddComponent<TigerMoveControl>();
		Run(2.1f);
		Assert.Equal(0f, tiger.transform.position.z, 2);
		Assert.Equal(1, SaveDataManager.TigerMoveBackFinish);
		Assert.False(tiger);
	}
}
