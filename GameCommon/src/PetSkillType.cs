using System;

namespace GameCommon
{
    /// <summary>
    /// 宠物技能类型
    /// </summary>
    [Serializable]
    public enum PetSkillType
    {
        /// <summary>
        /// 得分技能
        /// </summary>
        ScoreAddtion = 1,

        /// <summary>
        /// 宠物金币
        /// </summary>
        CoinAddtion = 2,

        /// <summary>
        /// 全屏消灭怪卡
        /// </summary>
        FullScreenClearMonster = 3,

        /// <summary>
        /// 点金手
        /// </summary>
        GoldConverter = 4,

        /// <summary>
        /// 冲刺
        /// </summary>
        StartSprint = 5,

        /// <summary>
        /// 滑翔
        /// </summary>
        MakeMasterGlide = 6,

        /// <summary>
        /// 复活
        /// </summary>
        MakeMasterRevive = 7,

        /// <summary>
        /// 生成铜币
        /// </summary>
        ProduceCopperCoin = 8,

        /// <summary>
        /// 生成银币
        /// </summary>
        ProduceSilverCoin = 9,

        /// <summary>
        /// 生成金币
        /// </summary>
        ProduceGoldCoin = 10,

        /// <summary>
        /// 生成护盾
        /// </summary>
        ProduceShield = 11,

        /// <summary>
        /// 生成磁铁
        /// </summary>
        ProduceMagnet = 12,

        /// <summary>
        /// 生成钻石
        /// </summary>
        ProduceDiamon = 13,

        /// <summary>
        /// 生成随机
        /// </summary>
        ProduceRandom = 14,
    }
}
