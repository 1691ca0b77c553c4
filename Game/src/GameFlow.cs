/*
 * Awake registers the two mode states, and Start creates the follow camera, the local player with
 * its components and the main UI before entering endless mode. Update then runs the current mode
 * each frame. Instance points at the last GameFlow that woke.
 */
using UnityEngine;
using GameCommon;

/// <summary>
/// 游戏流程, 游戏的起点(由第一个场景创建): Start 搭建跟随相机, 本地玩家和主界面, 然后进入无尽模式;
/// Update 运行当前模式.
/// </summary>
public class GameFlow : MonoBehaviour
{
	public static GameFlow Instance;

	public OneTurnData OneTurnData = new OneTurnData();
	public GameObject LocalPlayerObj;
	// 0 为普通状态
	public int LocalPlayerStatus = 0;

	private FSMStateMachine<GameFlow> fsm;

	void Awake()
	{
		Instance = this;
		// Initial id 0 has no state object, so Update does nothing until Start switches to
		// ENDLESS, and that switch has no Exit to run.
		this.fsm = new FSMStateMachine<GameFlow>(this, 0, new G_EndlessMode((long)GameStatus.ENDLESS), new G_BossMode((long)GameStatus.BOSS));
	}

	void Start()
	{
		// The camera is made before the player so that RuntimeGlobalValue.FollowCamera exists when
		// its target is set below.
		GameObject cameraObj = new GameObject("FollowCamera");
		cameraObj.AddComponent<Skybox>();
		RuntimeGlobalValue.FollowCameraObj = cameraObj;
		RuntimeGlobalValue.FollowCamera = cameraObj.AddComponent<FollowCameraBase>();

		LocalPlayerObj = new GameObject("LocalPlayer");
		LocalPlayerObj.AddComponent<BoxCollider>();
		PlayerBehaviour pb = LocalPlayerObj.AddComponent<PlayerBehaviour>();
		LocalPlayerObj.AddComponent<PawnControl>();
		LocalPlayerObj.AddComponent<ScenceInteractPlayerReceive>();
		LocalPlayerObj.AddComponent<Animation>();
		LocalPlayerObj.AddComponent<PlayerAnimationController>();
		pb.ChangePlayerModel(RoleAssetmanager.Instance.GetRoleData(SaveDataManager.CurrentRoleID));
		RuntimeGlobalValue.FollowCamera.target = LocalPlayerObj.transform;

		UIManager.Instance.ShowUI(UIType.UI_Main.ToString(), false);
		SetState((long)GameStatus.ENDLESS);
	}

	void Update()
	{
		this.fsm.Run();
	}

	public long CurrentState { get { return this.fsm.CurrentState; } }

	public void SetState(long id)
	{
		this.fsm.SetState(id);
	}

	public FSMState<GameFlow> GetState(long id)
	{
		return this.fsm.GetState(id);
	}

	/// <summary>
	/// 在玩家前方 20 米创建 Boss.
	/// </summary>
	public GameObject CreateBoss()
	{
		GameObject boss = new GameObject("Boss");
		// The boss appears 20 units ahead on +z: a player at z 30 gets a boss at z 50.
		boss.transform.position = LocalPlayerObj.transform.position + Vector3.forward * 20f;
		boss.AddComponent<BossBehaviour>();
		return boss;
	}
}
