/*
 * Handles a player's contact with scene items during a run, for game modes that derive from it.
 * Collision callbacks pass each ScenceInteractItem to OnGetPoint for coins and boxes, OnMeetTrap
 * for obstacles, OnTriggerSomething for movers and scene switches, or OnGetItem for power-ups.
 * Each of these updates the turn's tallies, task events, sounds and effects, then changes the
 * player or removes the item. The handlers work through the protected pb field, which a subclass
 * must set first; G_BossMode sets it in Enter. The invincible flag is shared between the wheel
 * trigger, which sets it, and OnMeetTrap, which reads it.
 */
using UnityEngine;
using System.Collections;
using GameCommon;
using System.Collections.Generic;
public class G_BaseMode : FSMState<GameFlow>
{
    /// <summary>
    /// The player these handlers act on. It stays null until a subclass assigns it, so OnMeetTrap
    /// and OnTriggerSomething return early on a missing pb, while the other handlers use it
    /// directly.
    /// </summary>
    protected PlayerBehaviour pb;
    public float totalDistance;
    public float overrunDistance;
    /// <summary>
    /// Set by the wheel trigger. While it is true, OnMeetTrap knocks most obstacles away instead of
    /// killing the player; a booster still kills.
    /// </summary>
    public bool invincible;
    /// <summary>
    /// World position a subclass places the player at when its mode starts. G_BossMode sets it 3000
    /// units up.
    /// </summary>
    protected Vector3 startPos = Vector3.zero;
    public G_BaseMode(long id)
        : base(id)
    {
        // Reset is virtual, so this call from the base constructor runs a subclass override before
        // that subclass's own constructor body has run.
        Reset();
    }
    public Vector3 StartPosition { get { return this.startPos; } set { this.startPos = value; } }

    public virtual void Reset()
    {
        this.startPos = Vector3.zero;
        this.totalDistance = 0f;
        this.overrunDistance = 0f;
    }

    public override void Enter(GameFlow owner)
    {
        // The transitions run as coroutines on the owner, so Enter and Exit return before any
        // transition has finished. The default transitions only wait one frame.
        owner.StartCoroutine(OnEnterTransition(owner));
    }

    public override void Run(GameFlow owner)
    {

    }

    public override void Exit(GameFlow owner)
    {
        owner.StartCoroutine(OnExitTransition(owner));
    }

    public virtual IEnumerator OnEnterTransition(GameFlow owner) { yield return null; }
    public virtual IEnumerator OnExitTransition(GameFlow owner) { yield return null; }
    /// <summary>
    /// Both names are static, so every mode instance shares the last chosen energy-box model and
    /// effect.
    /// </summary>
    public static string boxEffectName;
    public static string boxModelName;

    public void OnGetPoint(ScenceInteractItem item)
    {
        // Coin tallies differ by type. Copper and silver increment their own counters. Gold goes
        // through AddCoin(1) and also counts toward the TotalCoin task. Infinity copper adds 4 and
        // infinity silver adds 2. Infinity gold adds 1 through AddCoin with no task event.
        // Jbox_rain adds 2 coins but reports 1 to the task.
        switch (item.InnerData.type)
        {
            case InteractItemType.copper:
                GameFlow.Instance.OneTurnData.copperCoins += 1;
                AudioController.Instance.Play(SoundID.Eat_copper);
                break;
            case InteractItemType.silver:
                GameFlow.Instance.OneTurnData.silverCoins += 1;
                AudioController.Instance.Play(SoundID.Eat_silver);
                break;
            case InteractItemType.gold:
                GameFlow.Instance.OneTurnData.AddCoin(1);
                AudioController.Instance.Play(SoundID.Eat_coin);
                GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.TotalCoin, 1);
                break;
            case InteractItemType.infinity_copper:
                GameFlow.Instance.OneTurnData.copperCoins += 4;
                AudioController.Instance.Play(SoundID.Eat_coin);
                break;
            case InteractItemType.infinity_silver:
                GameFlow.Instance.OneTurnData.silverCoins += 2;
                AudioController.Instance.Play(SoundID.Eat_coin);
                break;
            case InteractItemType.infinity_gold:
                GameFlow.Instance.OneTurnData.AddCoin(1);
                AudioController.Instance.Play(SoundID.Eat_coin);
                break;
            case InteractItemType.Jbox_rain:
                GameFlow.Instance.OneTurnData.AddCoin(2);
                AudioController.Instance.Play(SoundID.Eat_coin);
                GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.TotalCoin, 1);
                break;
            case InteractItemType.energyBox:
                // Only modelId 0, 1 and 2 choose a box model; any other id leaves boxModelName as
                // it was on the previous energy box, or null if none came before.
                if (item.InnerData.modelId == 0)
                {
                    boxModelName = "TreasureBox_Energy_hong";
                }
                else if (item.InnerData.modelId == 1)
                {
                    boxModelName = "TreasureBox_Energy_lan";
                }
                else if (item.InnerData.modelId == 2)
                {
                    boxModelName = "TreasureBox_Energy_zi";
                }
                Vector3 pos = item.transform.position;
                
				// The model appears half a unit above the box and 1.5 units further along z.
				Vector3 posItem = new Vector3(pos.x, pos.y + 0.5f, pos.z + 1.5f);
				
                EffectAssetManager.CreateEffect(boxModelName, posItem, delegate(GameObject o)
                {
                });

                break;
            default:
                AudioController.Instance.Play(SoundID.EquipCheck);
                break;
        }

        // This second energyBox check picks the burst effect by the same modelId rule as the model
        // above. All other types share one pickup effect. Every effect is destroyed after 0.5 s.
        if (item.InnerData.type == InteractItemType.energyBox)
        {
            if (item.InnerData.modelId == 0)
            {
                boxEffectName = "res_04_baoxiang_hong";
            }
            else if (item.InnerData.modelId == 1)
            {
                boxEffectName = "res_04_baoxiang_lan";
            }
            else if (item.InnerData.modelId == 2)
            {
                boxEffectName = "res_04_baoxiang_zi";
            }
            EffectAssetManager.CreateEffect(boxEffectName, item.transform.position, delegate(GameObject o)
            {
                EffectAssetManager.DestroyEffect(o, 0.5f);
            });
        }
        else
        {
            EffectAssetManager.CreateEffect("paoku_eat_jinbi_effect_01_all", item.transform.position, delegate (GameObject o)
            {
                EffectAssetManager.DestroyEffect(o, 0.5f);
            });
        }

        // Only the six coin types go to pb.EatCoin, together with the current score, after the
        // score-reach task is notified. Jbox_rain, energy boxes and unknown types are only
        // destroyed.
        if (item.InnerData.type == InteractItemType.gold 
            || item.InnerData.type == InteractItemType.copper 
            || item.InnerData.type == InteractItemType.silver 
            || item.InnerData.type == InteractItemType.infinity_gold
            || item.InnerData.type == InteractItemType.infinity_copper
            || item.InnerData.type == InteractItemType.infinity_silver
            )
        {
            int currentScore = RewardAssetManager.Instance.CurrentScore();
            GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.IfTotalScoreReach, currentScore);
            pb.EatCoin(item,currentScore);
            Object.Destroy(item.gameObject);
        }
        else
        {

            Object.Destroy(item.gameObject);
        }
    }

    /// <summary>
    /// Kills a monster or stone that the player landed on from above. The player is switched to
    /// state 4, the kill is counted, and the item is knocked away. A gold coin is spawned where the
    /// item stood and flies to the player. The kill task is notified and the current score is shown
    /// and checked against the score task.
    /// </summary>
    private void OnTreadMonster(ScenceInteractItem item)
    {
        pb.SetState(4);
        GameFlow.Instance.OneTurnData.monsters++;

        PathMoveControl.FlyOff(item.gameObject, true);
        var coin = ScenceInteractObjectManager.Instance.CreatItem(InteractItemType.gold, item.gameObject.transform.position, -1);
        
        coin.gameObject.AddComponent<FlyObjControl>().FlyCoinMove(pb.gameObject.transform, 0.1f);
        GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.TotalKillNum, 1);
          int currentScore = RewardAssetManager.Instance.CurrentScore();
           
           UIManager.UIEventNotify(UIEventType.ShowPoints, currentScore);

        GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.IfTotalScoreReach, currentScore);
    }

    public void OnMeetTrap(ScenceInteractItem item)
    {
        if (!pb)
        {
            return;
        }

        // While invincible, every branch below ends in return, so none of the deadly branches
        // after this block are reached. A spring is the only item knocked away with false as the
        // second FlyOff argument.
        if (this.invincible)
        {
            if (item.InnerData.type == InteractItemType.booster)
            {
                pb.Dead();
            }
            else if (item.InnerData.type == InteractItemType.spring)
            {
                PathMoveControl.FlyOff(item.gameObject, false);
            }
            else if (item.InnerData.type == InteractItemType.stone || item.InnerData.type == InteractItemType.groundMonster)
            {
                if (item.touchSide == ScenceInteractItem.TouchSide.Up)
                {
                    OnTreadMonster(item);
                }
                else
                {
                    PathMoveControl.FlyOff(item.gameObject, true);
                }

            }
            else if (item.InnerData.type == InteractItemType.redMountain)
            {
                EffectAssetManager.CreateEffect("organ_03_tanhuang_effect", pb.transform.position, delegate (GameObject o)
                {
                    EffectAssetManager.DestroyEffect(o, 1f);
                });
                GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.OutShield, 1);
                pb.SetState(4);
                PathMoveControl.FlyOff(item.gameObject, true);
            }
            else
            {
                PathMoveControl.FlyOff(item.gameObject, true);
            }
            return;
        }

        // Without invincibility, a stone or ground monster is only survivable when it is touched
        // from above.
        if (item.InnerData.type == InteractItemType.stone || item.InnerData.type == InteractItemType.groundMonster)
        {
            if (item.touchSide == ScenceInteractItem.TouchSide.Up)
            {
                OnTreadMonster(item);
            }
            else
            {
                pb.Dead();
            }
        }
        else if (item.InnerData.type == InteractItemType.holeAll || item.InnerData.type == InteractItemType.holeBottom
            || item.InnerData.type == InteractItemType.thorn || item.InnerData.type == InteractItemType.boss)
        {
            GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.OutHpWith, 1);
            pb.Dead();
        }
        else if (item.InnerData.type == InteractItemType.redMountain)
        {
            // For red mountains the touch side picks the outcome. A hit from any side but below
            // puts the player in state 4, with the effect at the player. A hit from below puts the
            // player in state 13, with the effect 0.3 units higher. The item is knocked away in
            // both cases.
            if (item.touchSide != ScenceInteractItem.TouchSide.Down)
            {
                EffectAssetManager.CreateEffect("organ_03_tanhuang_effect", pb.transform.position, delegate(GameObject o)
                {
                    EffectAssetManager.DestroyEffect(o, 1f);
                });
                GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.OutShield, 1);
                pb.SetState(4);
            }
            else
            {
                EffectAssetManager.CreateEffect("organ_03_tanhuang_effect", pb.transform.position + Vector3.up * 0.3f, delegate(GameObject o)
                {
                    EffectAssetManager.DestroyEffect(o, 1f);
                });
                GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.OutShield, 1);
               pb.SetState(13);
              
            }
            PathMoveControl.FlyOff(item.gameObject, true);
        }
        else if (item.InnerData.type == InteractItemType.rainbowBox)
        {
            // A rainbow box spawns a random item at its own position and gives it a
            // RandomBlockControl, then bounces the player into state 13.
            GameObject go = ScenceInteractObjectManager.Instance.CreateRandomItem(item.gameObject.transform.position).gameObject;
            go.AddComponent<RandomBlockControl>();
            EffectAssetManager.CreateEffect("organ_03_tanhuang_effect", pb.transform.position + Vector3.up * 0.1f, delegate(GameObject o)
            {
                EffectAssetManager.DestroyEffect(o, 1f);
            });
            pb.SetState(13);
            PathMoveControl.FlyOff(item.gameObject, true);
        }
        else
        {
            // Any trap type not handled above is fatal.
            pb.Dead();
        }
    }

    public void OnTriggerSomething(ScenceInteractItem item)
    {
        if (!pb)
        {
            return;
        }

        // While the player is in state 7, all triggers are ignored.
        if (pb.CurrentState == 7)
        {
            return;
        }

        if (item.InnerData.type == InteractItemType.boostCircle)
        {
            EffectAssetManager.CreateEffect("organ_03_tanhuang_effect", pb.transform.position, delegate(GameObject o)
            {
                // The effect copies the ring's rotation, so it points the way the ring faces.
                o.transform.rotation = item.transform.rotation;
                EffectAssetManager.DestroyEffect(o, 1f);
            });
            Animation anim = Helper.GetComponentInChildren<Animation>(item.gameObject, false);
            if (anim)
            {
                anim.Play();
            }
            IIParam_Move param = item.InnerData.GetParam<IIParam_Move>();
            if (param != null)
            {
                (pb.GetState(8) as P_JumpFlyState).jumpTime = param.costTime;
                pb.SetState(8);
                pb.gameObject.AddComponent<PathMoveControl>().MoveWorldBySpeed(22f, Helper.ToWorldPoints(item.transform, Helper.ToUnityVector3List(param.points)), () => { pb.SetState(12); }, false);
            }
            else
            {
                pb.SetState(2);
            }
            AudioController.Instance.Play(SoundID.Sfx1808C_full_speed);
        }
        else if (item.InnerData.type == InteractItemType.wheel)
        {
            invincible = true;
            IIParam_Move param = item.InnerData.GetParam<IIParam_Move>();
            if (param != null)
            {
                // When the wheel has a move parameter, the player is flown along its points over
                // costTime, and the completion callback does nothing.
                pb.gameObject.AddComponent<TransformFlyControl>().MoveInWorldSpace(param.costTime, Helper.ToWorldPoints(item.transform, Helper.ToUnityVector3List(param.points)), () => { });
            }
            Object.Destroy(item.gameObject);
            GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.Pass_The_Wheel , 1);
        }
        else if (item.InnerData.type == InteractItemType.climb)
        {
            pb.gameObject.AddComponent<ClimbingWallControl>().Begin(item);
        }
        else if (item.InnerData.type == InteractItemType.BlackHole)
        {
            IIParam_Move param = item.InnerData.GetParam<IIParam_Move>();
            // The GetComponent check stops a second black hole, or chain below, from adding
            // another control while one is still on the player.
            if (param != null && pb.gameObject.GetComponent<BlackHoleControl>() == null)
            {
                pb.gameObject.AddComponent<BlackHoleControl>().Begin(Helper.ToWorldPoints(item.transform, Helper.ToUnityVector3List(param.points)));
            }
        }
        else if (item.InnerData.type == InteractItemType.Chain)
        {
            IIParam_Move param = item.InnerData.GetParam<IIParam_Move>();
            if (param != null && pb.gameObject.GetComponent<ChainControl>() == null)
            {
                pb.gameObject.AddComponent<ChainControl>().Begin(Helper.ToWorldPoints(item.transform, Helper.ToUnityVector3List(param.points)));
            }
            AudioController.Instance.Play(SoundID.E8bitequip02Wav);

        }
        else if (item.InnerData.type == InteractItemType.trageenway)
        {
            if (pb.RelayOrGhostState)
            {
                return;
            }
            item.GetComponent<TransportControl>().InitTransport();
            GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.NewPathMove, 1);
        }
        else if (item.InnerData.type == InteractItemType.tunnelExitHoler)
        {
            // The exit item is destroyed before the relay or ghost check, so it is removed in
            // either case; only the task event and sound are skipped.
            Object.Destroy(item.gameObject);
            if (pb.RelayOrGhostState)
            {

                return;
            }

            GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.Suspend, 1);
            AudioController.Instance.Play(SoundID.E8bitequip03Wav);
            
        }
        else if (item.InnerData.type == InteractItemType.specialstartexit)
        {
            // Entering a new scene section swaps the follow camera's skybox for the section's
            // material. It then starts a looping ambient sound chosen by substrings of the
            // section's resource name. The first two names share one sound, and any other name
            // starts no new sound.
            if (RuntimeGlobalValue.FollowCameraObj != null)
            {
                RuntimeGlobalValue.FollowCameraObj.GetComponent<Skybox>().material = item.sRoot.SkyMaterial;
            }
            if(item.sRoot.ResName.Contains("xihuadu"))
            {
                AudioController.Instance.Play(SoundID.Sfx1802_xiyangdu, true);
            }
            else if(item.sRoot.ResName.Contains("haibian"))
            {
                AudioController.Instance.Play(SoundID.Sfx1802_xiyangdu, true);
            }
            else if(item.sRoot.ResName.Contains("shanlin"))
            {
                AudioController.Instance.Play(SoundID.Sfx1804_senlin, true);
            }
            SceneAssetManager.Instance.SceneRootNow = item.sRoot;
            GlobalEvent.Instance.Notify("Enter_New_Scene", item.sRoot.ResName);
        }
        else if (item.InnerData.type == InteractItemType.cameraControl)
        {
            RuntimeGlobalValue.FollowCameraObj.AddComponent<CameraControl>().Begin(item);
        }
    }

    public void OnGetItem(ScenceInteractItem item)
    {
        // The pickup effect is spawned for every item passed in, even a type that none of the
        // checks below handle. Such items are also left undestroyed.
        EffectAssetManager.CreateEffect("paoku_eat_daoju_effect_01", item.transform.position, delegate(GameObject o)
        {
            EffectAssetManager.DestroyEffect(o, 1f);
        });

        // Magnet and energyDetect are separate if statements ahead of the else-if chain. A magnet
        // or energy-detect item still runs the chain's checks, but none of them match.
        if (item.InnerData.type == InteractItemType.Magnet)
        {
            UIManager.UIEventNotify(UIEventType.ShowGameTip, "Magnet");
            pb.gameObject.AddComponent<MagnetControl>();
            Object.Destroy(item.gameObject);
            GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.PropMag, 1);
        }


        if (item.InnerData.type == InteractItemType.energyDetect)
        {
            pb.gameObject.AddComponent<EnergyDetectControl>();
            Object.Destroy(item.gameObject);
        }


        if (item.InnerData.type == InteractItemType.Shield)
        {
            UIManager.UIEventNotify(UIEventType.ShowGameTip, "Shield");
            pb.gameObject.AddComponent<ShieldControl>().ControlType = InteractItemType.harden;
            Object.Destroy(item.gameObject);

        }
        else if (item.InnerData.type == InteractItemType.strongShield)
        {
            pb.gameObject.AddComponent<ShieldControl>().ControlType = InteractItemType.cloak;
            GlobalEvent.NotifyTaskChanged(TaskData.eTaskConditionType.Tough, 1);
            Object.Destroy(item.gameObject);
        }
        else if (item.InnerData.type == InteractItemType.upSpeed ||
            item.InnerData.type == InteractItemType.Jbox_speedup)
        {
            Object.Destroy(item.gameObject);
            // In state 14 a boost adds 12 to that state's speed and turns turbo on. After a timer
            // of 1, the 12 is subtracted and turbo turned off. Because the code subtracts instead
            // of restoring a saved value, overlapping boosts add up and then unwind one at a time.
            if (pb.CurrentState == 14)
            {
                P_TravelTimeState state = pb.GetState(14) as P_TravelTimeState;
                state.speed += 12;
                RuntimeGlobalValue.FollowCamera.targetTurboMode = true;
                CustomerUpdateMono.Instance.SetTimer(1, delegate
                {
                    state.speed -= 12;
                    RuntimeGlobalValue.FollowCamera.targetTurboMode = false;
                });
            }
            else
            {
                // Outside state 14, simpleData sets the boost amount, and a parsed 0 becomes 4.
                // For example, "0" moves with 4 and "6" moves with 6. float.Parse throws if
                // simpleData is null or not a number.
                float param = float.Parse(item.InnerData.simpleData);
                param = (param == 0 ? 4 : param);
                pb.PawnControl.MoveDefault(param);
                UIManager.UIEventNotify(UIEventType.ShowLogoEffect, "加速前进");
            }
        }
        else if (item.InnerData.type == InteractItemType.fall)
        {
            pb.gameObject.AddComponent<FullScreenCoinControl>();
            Object.Destroy(item.gameObject);
        }
        else if (item.InnerData.type == InteractItemType.EnergyProp)
        {
            UIManager.UIEventNotify(UIEventType.ShowGameTip, "EnergyUp");
            pb.gameObject.AddComponent<EnergyUpControl>();
            Object.Destroy(item.gameObject);
        }
    }
    public void OutTriggerSomething(ScenceInteractItem item)
    {

    }

}
