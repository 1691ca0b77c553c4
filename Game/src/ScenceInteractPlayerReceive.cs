/*
 * Passes interaction messages that arrive on the player object on to the active game mode. Both
 * handlers do nothing when the player's UnitBehaviour is in the DEAD state, or when the current
 * GameFlow state is not a G_BaseMode. OnMeetScenceInteractItem sorts the item's type into one of
 * four groups. Score items go to OnGetPoint, props to OnGetItem, traps to OnMeetTrap, and map
 * elements that neither score nor fail go to OnTriggerSomething. OnFarawayScenceInteractItem
 * passes the item to OutTriggerSomething. Unity calls these private methods by name through
 * SendMessage, as the fly helpers in the Transform controls do with
 * GameMessageName.OnMeetScenceInteractItem.
 */
using UnityEngine;

public class ScenceInteractPlayerReceive : MonoBehaviour {

	void OnFarawayScenceInteractItem(ScenceInteractItem scenceInteractItem) {
		// The player object must carry a UnitBehaviour. It is looked up on every message, so this
		// handler keeps no state between calls.
		UnitBehaviour selfUnitBeh = gameObject.GetComponent<UnitBehaviour>();
		if (selfUnitBeh.CurrentState == (long)PlayerStateID.DEAD) {
			return;
		}
		
		// The "as" cast gives null for any current state that is not a G_BaseMode, and the message
		// is then dropped.
		G_BaseMode currentMode = GameFlow.Instance.GetState(GameFlow.Instance.CurrentState) as G_BaseMode;
		if (currentMode == null) {
			return;
		}
		
		//过远
		currentMode.OutTriggerSomething(scenceInteractItem);
		
	}

	void OnMeetScenceInteractItem(ScenceInteractItem scenceInteractItem) {
		// The type is read from the item's InnerData, so it reflects any earlier ChangeItemType
		// call, such as the one the Transform controls make before flying an item to the player.
		GameCommon.InteractItemType interactType = scenceInteractItem.InnerData.type;
		UnitBehaviour selfUnitBeh = gameObject.GetComponent<UnitBehaviour>();
		if (selfUnitBeh.CurrentState == (long)PlayerStateID.DEAD) {
			return;
		}
		
		G_BaseMode currentMode = GameFlow.Instance.GetState(GameFlow.Instance.CurrentState) as G_BaseMode;
		if (currentMode == null) {
			return;
		}
		
		// Each type is in exactly one group, so each message triggers at most one mode callback.
		switch (interactType) {
			//得分物品
		case GameCommon.InteractItemType.normalBubble:
		// wall, ice and Carrot are in the score group. TransformPowerControl and
		// TransformCarrotControl turn obstacles into these types, so the player scores them
		// instead of being hit.
		case GameCommon.InteractItemType.magicLamp:
		case GameCommon.InteractItemType.hallowenCandy:
		case GameCommon.InteractItemType.wall:
		case GameCommon.InteractItemType.ice:
		case GameCommon.InteractItemType.jadeDragonBall:
		case GameCommon.InteractItemType.gloryMedal:
		case GameCommon.InteractItemType.Carrot:
		case GameCommon.InteractItemType.copper:
		case GameCommon.InteractItemType.silver:
		case GameCommon.InteractItemType.gold:
		case GameCommon.InteractItemType.infinity_copper:
		case GameCommon.InteractItemType.infinity_silver:
		case GameCommon.InteractItemType.infinity_gold:
		case GameCommon.InteractItemType.Jbox_rain:
		case GameCommon.InteractItemType.energyBox:
			currentMode.OnGetPoint(scenceInteractItem);
			break;
			//道具
		case GameCommon.InteractItemType.unicornHorn:
		case GameCommon.InteractItemType.harden:
		case GameCommon.InteractItemType.cloak:
		case GameCommon.InteractItemType.redSatan:
		case GameCommon.InteractItemType.blueSatan:
		case GameCommon.InteractItemType.creator:
		case GameCommon.InteractItemType.Feather:
		case GameCommon.InteractItemType.Magnet:
		case GameCommon.InteractItemType.energyDetect:
		case GameCommon.InteractItemType.Shield:
		case GameCommon.InteractItemType.strongShield:
		case GameCommon.InteractItemType.upSpeed:
		case GameCommon.InteractItemType.Jbox_speedup:
		case GameCommon.InteractItemType.fall:
		case GameCommon.InteractItemType.EnergyProp:
		case GameCommon.InteractItemType.ghostAngel:
			currentMode.OnGetItem(scenceInteractItem);
			break;
			//陷阱类型
		case GameCommon.InteractItemType.vertical:
		case GameCommon.InteractItemType.trapHole:
		case GameCommon.InteractItemType.flyTrap:
		case GameCommon.InteractItemType.satelliteTrap:
		case GameCommon.InteractItemType.loveHeartTrap:
		case GameCommon.InteractItemType.roller:
		case GameCommon.InteractItemType.highRoller:
		case GameCommon.InteractItemType.barrel:
		case GameCommon.InteractItemType.landmine:
		case GameCommon.InteractItemType.wallFacade:
		case GameCommon.InteractItemType.newLandmine:
		case GameCommon.InteractItemType.booster:
		case GameCommon.InteractItemType.spring:
		case GameCommon.InteractItemType.stone:
		case GameCommon.InteractItemType.groundMonster:
		case GameCommon.InteractItemType.redMountain:
		case GameCommon.InteractItemType.holeAll:
		case GameCommon.InteractItemType.holeBottom:
		case GameCommon.InteractItemType.thorn:
		case GameCommon.InteractItemType.boss:
		case GameCommon.InteractItemType.rainbowBox:
			currentMode.OnMeetTrap(scenceInteractItem);
			break;
			//不会导致失败、不会触发得分的地图元素type
		case GameCommon.InteractItemType.lowLand:
		case GameCommon.InteractItemType.woodenFence:
		case GameCommon.InteractItemType.flameFence:
		case GameCommon.InteractItemType.strangeLight:
		case GameCommon.InteractItemType.flower:
		case GameCommon.InteractItemType.facadeWall:
		case GameCommon.InteractItemType.highObstacle:
		case GameCommon.InteractItemType.floor:
		case GameCommon.InteractItemType.forceField:
		case GameCommon.InteractItemType.boostCircle:
		case GameCommon.InteractItemType.wheel:
		case GameCommon.InteractItemType.climb:
		case GameCommon.InteractItemType.BlackHole:
		case GameCommon.InteractItemType.Chain:
		case GameCommon.InteractItemType.trageenway:
		case GameCommon.InteractItemType.tunnelExitHoler:
		case GameCommon.InteractItemType.specialstartexit:
		case GameCommon.InteractItemType.cameraControl:
			currentMode.OnTriggerSomething(scenceInteractItem);
			break;
		// Types in none of the four lists, such as Missile and sword, reach the mode through no
		// callback here.
		default:
			break;
		}

	}
	
}
