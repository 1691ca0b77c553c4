/*
 * Names each sound the game can play and tags every member with a Description attribute holding a
 * Chinese display label. No values are written out, so members take sequential integers from 0 in
 * declaration order, running from None at 0 to Sfx1806_Boss at 53. Any number stored or serialized
 * in place of a name therefore depends on each member's position. Inserting, removing or
 * reordering a member shifts every value after it.
 */
using System;

namespace GameCommon
{
    /// <summary>
    /// Marks the type for runtime serialization, which writes an enum as its underlying int, so a
    /// persisted SoundID stays correct only while member positions stay fixed.
    /// </summary>
    [Serializable]
    public enum SoundID
    {
        /// <summary>
        /// None is 0, the default for any unset SoundID field or array slot, so an uninitialized
        /// value reads as this member.
        /// </summary>
        [System.ComponentModel.Description("无")]
        None,
        /// <summary>
        /// EatCoin (1) has the same label as Eat_coin (46), so a Description label alone cannot
        /// tell these members apart.
        /// </summary>
        [System.ComponentModel.Description("吃金币")]
        EatCoin,
        /// <summary>
        /// EatSilverCoin (2) shares its label with Eat_silver (45).
        /// </summary>
        [System.ComponentModel.Description("吃银币")]
        EatSilverCoin,
        /// <summary>
        /// EatCopperCoin (3) shares its label with Eat_copper (44).
        /// </summary>
        [System.ComponentModel.Description("吃铜币")]
        EatCopperCoin,
        [System.ComponentModel.Description("吃道具")]
        EatItem,
        [System.ComponentModel.Description("踩怪")]
        TreadMonster,
        [System.ComponentModel.Description("布丁")]
        Pudding,
        [System.ComponentModel.Description("秋千")]
        Swing,
        [System.ComponentModel.Description("导弹")]
        Missile,
        [System.ComponentModel.Description("倒计时")]
        Countdown,
        /// <summary>
        /// Jump2 is 10, the eleventh member counted from None at 0.
        /// </summary>
        [System.ComponentModel.Description("二段跳")]
        Jump2,
        [System.ComponentModel.Description("飞行")]
        Fly,
        [System.ComponentModel.Description("复活")]
        Revive,
        [System.ComponentModel.Description("不复活音乐")]
        NoRevive,
        [System.ComponentModel.Description("结算得分")]
        Points,
        [System.ComponentModel.Description("进入时空裂缝")]
        IntoTravel,
        [System.ComponentModel.Description("落地")]
        Landing,
        [System.ComponentModel.Description("死亡")]
        Dead,
        [System.ComponentModel.Description("清屏道具")]
        FullScreenCoins,

        /// <summary>
        /// 升级购买成功
        /// </summary>
        [System.ComponentModel.Description("升级购买成功")]
        Success,
        /// <summary>
        /// Invincible is 20, because it directly follows Success at 19.
        /// </summary>
        [System.ComponentModel.Description("无敌")]
        Invincible,
        [System.ComponentModel.Description("体力消耗")]
        CostHeart,
        [System.ComponentModel.Description("开始滑翔")]
        StartGliding,
        [System.ComponentModel.Description("解锁牢笼")]
        UnlockCage,
        /// <summary>
        /// LuckyWheelStart (24) and LuckyWheelStop (25) sit next to each other, so their values
        /// differ by one.
        /// </summary>
        [System.ComponentModel.Description("幸运转盘动")]
        LuckyWheelStart,
        [System.ComponentModel.Description("幸运转盘停")]
        LuckyWheelStop,
        [System.ComponentModel.Description("瀑布")]
        Waterfall,

        /// <summary>
        /// 变身导弹
        /// </summary>
        [System.ComponentModel.Description("变身导弹")]
        TransformMissile,

        /// <summary>
        /// 变身导弹爆炸
        /// </summary>
        [System.ComponentModel.Description("变身导弹爆炸")]
        TransformMissileExplode,
        /// <summary>
        /// UI背景
        /// </summary>
        [System.ComponentModel.Description("UI背景")]
        Background_UI,
        /// <summary>
        /// 海边背景
        /// </summary>
        [System.ComponentModel.Description("海边背景")]
        Background_Sea,
        /// <summary>
        /// 森林背景
        /// </summary>
        [System.ComponentModel.Description("森林背景")]
        Background_Forest,
        /// <summary>
        /// 穿越模式背景
        /// </summary>
        [System.ComponentModel.Description("穿越模式背景")]
        Background_Travel,
        /// <summary>
        /// 奖励模式背景
        /// </summary>
        [System.ComponentModel.Description("奖励模式背景")]
        Background_Reward,
        /// <summary>
        /// 片头动画背景
        /// </summary>
        [System.ComponentModel.Description("片头动画背景")]
        Background_HeadAnimation,
        /// <summary>
        /// 开头场景加载
        /// </summary>
        [System.ComponentModel.Description("开头场景加载")]
        Background_Start,
        /// <summary>
        /// 游戏场景音乐
        /// </summary>
        [System.ComponentModel.Description("游戏场景音乐")]
        Background_Music,
        /// <summary>
        /// 吃金币Hi
        /// </summary>
        [System.ComponentModel.Description("吃金币Hi")]
        EatCoinHigh,
        /// <summary>
        /// 跳跃Hi
        /// </summary>
        [System.ComponentModel.Description("跳跃Hi")]
        JumpHigh,
        /// <summary>
        /// 死亡Hi
        /// </summary>
        [System.ComponentModel.Description("死亡Hi")]
        DeadHigh,
        /// <summary>
        /// 点击人物
        /// </summary>
        [System.ComponentModel.Description("点击人物")]
        UI_TouchRole,
        /// <summary>
        /// 切换人物
        /// </summary>
        [System.ComponentModel.Description("切换人物")]
        UI_SwithRole,
        /// <summary>
        /// 变身
        /// </summary>
        [System.ComponentModel.Description("变身")]
        UI_RoleTransform,
        /// <summary>
        /// 合体
        /// </summary>
        [System.ComponentModel.Description("合体")]
        UI_Fit,
        /// <summary>
        /// This member is 44, and its label repeats the one on EatCopperCoin, so code that works
        /// from labels meets the same text twice.
        /// </summary>
        [System.ComponentModel.Description("吃铜币")]
        Eat_copper,
        /// <summary>
        /// Eat_silver is 45, and its label repeats the one on EatSilverCoin.
        /// </summary>
        [System.ComponentModel.Description("吃银币")]
        Eat_silver,
        /// <summary>
        /// Eat_coin is 46, and its label repeats the one on EatCoin.
        /// </summary>
        [System.ComponentModel.Description("吃金币")]
        Eat_coin,
        [System.ComponentModel.Description("拾取物品")]
        EquipCheck,
        /// <summary>
        /// Sfx1808C_full_speed is 48, coming right after EquipCheck at 47.
        /// </summary>
        [System.ComponentModel.Description("全速前进")]
        Sfx1808C_full_speed,
        [System.ComponentModel.Description("锁链")]
        E8bitequip02Wav,
        [System.ComponentModel.Description("隧道出口")]
        E8bitequip03Wav,
        [System.ComponentModel.Description("海边环境")]
        Sfx1802_xiyangdu,
        [System.ComponentModel.Description("森林环境")]
        Sfx1804_senlin,
        /// <summary>
        /// Sfx1806_Boss is the last member at 53, so new sounds appended after it leave every
        /// existing value unchanged.
        /// </summary>
        [System.ComponentModel.Description("Boss战")]
        Sfx1806_Boss,

    }
}
