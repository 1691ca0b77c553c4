using System;

namespace GameCommon
{
    /// <summary>
    /// 升级花费类型
    /// </summary>
    [Serializable]
    public enum LevelUpType
    {
        /// <summary>
        /// 金币
        /// </summary>
        Coin = 1,

        /// <summary>
        /// 钻石
        /// </summary>
        Diamond = 2,
    }
}
