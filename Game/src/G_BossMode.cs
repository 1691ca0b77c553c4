/*
 * Runs the boss fight as a game-flow state that ends on a timer or on the boss's death. Enter
 * shows a splash screen, resets the counters and picks up the local player. It then loads the boss
 * scene group and calls OnBegin when loading completes. OnBegin places the player, boss, pets and
 * camera, and tracks the distance the player moves. Each Run counts down the timer and streams in
 * further boss scenes as the player nears the end of those loaded. Exit removes the boss and drops
 * the scene callback and the boss scenes.
 */
using UnityEngine;
using System.Collections;
using GameCommon;

public class G_BossMode : G_BaseMode
{
    public float exitTime = 15;
    public G_BossMode(long id)
        : base(id)
    {

    }

    private bool posOk = false;
    private bool checking = false;
    public override void Reset()
    {
        base.Reset();
        // The boss arena is built 3000 units up. The first scene root is moved to the same height
        // in Enter's OnSceneReady callback.
        this.startPos = Vector3.up * 3000f;


        posOk = false;
        checking = false;
        // Already cleared by base.Reset; exitTime is restored to the 15 s limit that Run counts
        // down.
        this.totalDistance = 0f;

        exitTime = 15;
    }
    public override void Enter(GameFlow owner)
    {
        base.Enter(owner);
        UIManager.Instance.ShowUI("UI_SplashScreen", true);
        Reset();
        pb = owner.LocalPlayerObj.GetComponent<PlayerBehaviour>();
        // The callback is set before LoadSceneGroup, so it also catches the first loaded root.
        // Each root adds its Length to totalDistance, and checking turns on once the total passes
        // 60.
        SceneAssetManager.Instance.OnSceneReady = delegate (SceneRoot root)
        {
            this.totalDistance += root.Length;

            if (this.totalDistance > 60f)
            {
                checking = true;
            }

            if (!posOk)
            {
                posOk = true;
                root.transform.position = Vector3.up * 3000f;
            }
        };

        SceneAssetManager.Instance.LoadSceneGroup(GameCommon.SceneData.SceneType.Boss, delegate ()
        {
            this.OnBegin(owner);
            UIManager.Instance.CloseUI("UI_SplashScreen");

        });
    }

    private void OnBegin(GameFlow owner)
    {
		this.pb.gameObject.transform.localScale = Vector3.one;
        pb.transform.position = startPos;
        pb.FightingBoss = owner.CreateBoss().GetComponent<BossBehaviour>();
        if (pb.FollowPets != null)
        {
            // Pets 0 to 3 each get their own height and trailing offset behind the player. Any
            // later pet shares slot 0's offset.
            for (int i = 0; i < pb.FollowPets.Length; i++)
            {
                PetBehaviour pet = pb.FollowPets[i];
                if (pet != null)
                {
                    Vector3 offset;
                    switch (i)
                    {
                        case 0:
                            offset = new Vector3(0, 1f, -0.5f);
                            break;
                        case 1:
                            offset = new Vector3(0, 1.4f, -0.5f);
                            break;
                        case 2:
                            offset = new Vector3(0, 1f, -0.8f);
                            break;
                        case 3:
                            offset = new Vector3(0, 1.4f, -0.8f);
                            break;
                        default:
                            offset = new Vector3(0, 1f, -0.5f);
                            break;
                    }
                    pet.SetFollow(pb, offset, 0);
                }
            }
        }

        FollowCameraBase.SetCamera_Boss(pb.transform);
        // Each move delta adds its magnitude, so overrunDistance is the path length travelled
        // rather than the straight-line distance.
        pb.PawnControl.OnMoveDelta = delegate (Vector3 v)
        {
            this.overrunDistance += v.magnitude;
            UIManager.UIEventNotify(UIEventType.ShowDistance, overrunDistance);
        };
        AudioController.Instance.Play(SoundID.Sfx1806_Boss, true);
    }

    public override void Run(GameFlow owner)
    {
        base.Run(owner);

        exitTime -= Time.deltaTime;

        // More scene is loaded once the distance travelled comes within 60 of the loaded length.
        // With two roots of 40, checking turns on at 80, and the load starts past 20 travelled.
        // Checking then stays off until the next root arrives. With more than two boss scenes
        // cached, the one at index 0 is removed first.
        if (checking && Mathf.Abs(this.overrunDistance - this.totalDistance) < 60f)
        {
            checking = false;
            if (SceneAssetManager.Instance.GetCacheCount(GameCommon.SceneData.SceneType.Boss) > 2)
            {
                SceneAssetManager.Instance.RemoveCache(GameCommon.SceneData.SceneType.Boss, 0);
            }
            SceneAssetManager.Instance.LoadSceneAuto();
        }

        if (!pb.FightingBoss)
        {
            return;
        }

        // Returns to the endless run on boss death or once the 15 s exitTime has run down.
        if (pb.FightingBoss.State == BossBehaviour.eBossState.Death || exitTime < 0)
        {
            owner.SetState((long)GameStatus.ENDLESS);
        }
    }

    public override void Exit(GameFlow owner)
    {
        base.Exit(owner);
        if (pb.FightingBoss)
        {
            pb.FightingBoss.RemoveBoss(pb);
        }
        // Clearing the callback stops later scene loads from changing this mode's counters after
        // it has exited.
        SceneAssetManager.Instance.OnSceneReady = null;
        SceneAssetManager.Instance.Clear(GameCommon.SceneData.SceneType.Boss);
    }

    public override IEnumerator OnExitTransition(GameFlow owner)
    {
        UIManager.Instance.ShowUI("UI_SplashScreen", false);
        yield return null;
        UIManager.Instance.CloseUI("UI_SplashScreen");
    }
}
