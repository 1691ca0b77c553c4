using System;

namespace GameCommon
{
    /// <summary>
    /// 道具类型
    /// </summary>
    [Serializable]
    public enum ProType
    {
        /// <summary>
        /// 神秘抽道具卡
        /// </summary>
        RadomPro = 1,

        /// <summary>
        /// 高级万能保护盾卡
        /// </summary>
        ProtectionPro = 2,

        /// <summary>
        /// 初始加速度
        /// </summary>
        StartAddSpeedPro = 3,

        /// <summary>
        /// 金币磁铁卡
        /// </summary>
        MagentPro = 4,

        /// <summary>
        /// 角色接力
        /// </summary>
        RolerelayPro = 5,

        /// <summary>
        /// 灵魂药水
        /// </summary>
        GhostDrugPro = 6,

        /// <summary>
        /// 宠物专属
        /// </summary>
        ExtractPetPro = 7,
    }
}
