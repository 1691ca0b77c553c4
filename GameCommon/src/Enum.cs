using System;
using System.ComponentModel;

namespace GameCommon
{
    /// <summary>
    /// 玩家性别
    /// </summary>
    [Serializable]
    public enum SelSex
    {
        /// <summary>
        /// 男
        /// </summary>
        Boy = 1,

        /// <summary>
        /// 女
        /// </summary>
        Girl = 2,
    }

    /// <summary>
    /// 场景物件类型
    /// </summary>
	public enum InteractItemType
    {
        /// <summary>
        /// 无
        /// </summary>
        [Description("无")]
        None = 0,

        /// <summary>
        /// 金币
        /// </summary>
        [Description("金币")]
        Coin = 1,

        /// <summary>
        /// 银币
        /// </summary>
        [Description("银币")]
        SilverCoin = 2,
        /// <summary>
        /// 铜币
        /// </summary>
        [Description("铜币")]
        CopperCoin = 3,

        /// <summary>
        /// 钻石
        /// </summary>
        [Description("钻石")]
        Diamond = 4,

        /// <summary>
        /// 飞翔金币
        /// </summary>
        [Description("飞翔金币")]
        FlyCoin = 5,

        /// <summary>
        /// 大金币
        /// </summary>
        [Description("大金币")]
        BigCoin = 6,

        /// <summary>
        /// 宠物羽毛
        /// </summary>
        [Description("宠物羽毛")]
        Feather = 7,

        /// <summary>
        /// 宝箱
        /// </summary>
        [Description("宝箱")]
        TreasureBox = 8,

        /// <summary>
        /// 漂流瓶
        /// </summary>
        [Description("漂流瓶")]
        DriftBottle = 9,

        /// <summary>
        /// 拉霸金币
        /// </summary>
        [Description("拉霸金币")]
        LabattCoin = 10,

        /// <summary>
        /// 萌能量
        /// </summary>
        [Description("萌能量")]
        Energy = 11,

        /// <summary>
        /// 高级萌能量
        /// </summary>
        [Description("高级萌能量")]
        SeniorEnergy = 12,

        /// <summary>
        /// 超级萌能量
        /// </summary>
        [Description("超级萌能量")]
        SuperEnergy = 13,

        /// <summary>
        /// 胡萝卜
        /// </summary>
        [Description("胡萝卜")]
        Carrot = 14,

        /// <summary>
        /// 护盾
        /// </summary>
        [Description("护盾")]
        Shield = 15,

        /// <summary>
        /// 无敌
        /// </summary>
        [Description("无敌")]
        Invincible = 16,

        /// <summary>
        /// 吸铁石
        /// </summary>
        [Description("吸铁石")]
        Magnet = 17,

        /// <summary>
        /// 加速
        /// </summary>
        [Description("加速")]
        SpeedUp = 18,

        /// <summary>
        /// 减速
        /// </summary>
        [Description("减速")]
        SpeedDown = 19,

        /// <summary>
        /// 飞行
        /// </summary>
        [Description("飞行")]
        Fly = 20,

        /// <summary>
        /// 飞行通道
        /// </summary>
        [Description("飞行通道")]
        FlyChannel = 21,

        /// <summary>
        /// 全屏金币
        /// </summary>
        [Description("全屏金币")]
        FullScreenCoin = 22,

        /// <summary>
        /// 点金
        /// </summary>
        [Description("点金")]
        GoldConverter = 23,

        /// <summary>
        /// 气球
        /// </summary>
        [Description("气球")]
        Balloon = 24,

        /// <summary>
        /// 钥匙
        /// </summary>
        [Description("钥匙")]
        Key = 25,

        /// <summary>
        /// 变身
        /// </summary>
        [Description("变身")]
        Robot = 26,

        /// <summary>
        /// 变身导弹
        /// </summary>
        [Description("变身导弹")]
        TransformMissile = 27,

        /// <summary>
        /// 萌能量吸收器
        /// </summary>
        [Description("萌能量吸收器")]
        EnergyCollect = 28,

        /// <summary>
        /// 萌能量增幅
        /// </summary>
        [Description("萌能量增幅")]
        EnergyUp = 29,

        /// <summary>
        /// 火箭背包
        /// </summary>
        [Description("火箭背包")]
        FlyBag = 30,

        /// <summary>
        /// 萌能量探测器
        /// </summary>
        [Description("萌能量探测器")]
        EnergyFind = 31,

        /// <summary>
        /// 小怪
        /// </summary>
        [Description("小怪")]
        SmallMonster = 32,

        /// <summary>
        /// 大怪
        /// </summary>
        [Description("大怪")]
        BigMonster = 33,
        /// <summary>
        /// 飞弹
        /// </summary>
        [Description("飞弹")]
        Missile = 34,
        /// <summary>
        /// 飞弹_Top
        /// </summary>
        [Description("飞弹_Top")]
        Missile_Top = 35,

        /// <summary>
        /// 滚石
        /// </summary>
        [Description("滚石")]
        RollingStone = 36,

        /// <summary>
        /// 钉刺
        /// </summary>
        [Description("钉刺")]
        Spike = 37,

        /// <summary>
        /// 深渊
        /// </summary>
        [Description("深渊")]
        Abyss = 38,

        /// <summary>
        /// 砖块
        /// </summary>
        [Description("砖块")]
        Block = 39,

        /// <summary>
        /// 随机砖块
        /// </summary>
        [Description("随机砖块")]
        RandomBlock = 40,

        /// <summary>
        /// 穿越传送点
        /// </summary>
        [Description("穿越传送点")]
        Transport = 41,

        /// <summary>
        /// 奖励传送点
        /// </summary>
        [Description("奖励传送点")]
        RewardTransport = 42,

        /// <summary>
        /// 出生点
        /// </summary>
        [Description("出生点")]
        SpawnPoint = 43,

        /// <summary>
        /// 场景地图起点
        /// </summary>
        [Description("场景地图起点")]
        SceneStartPoint = 44,

        /// <summary>
        /// 滑梯
        /// </summary>
        [Description("滑梯")]
        Slide = 45,

        /// <summary>
        /// 锁链
        /// </summary>
        [Description("锁链")]
        Chain = 46,

        /// <summary>
        /// 蘑菇
        /// </summary>
        [Description("蘑菇")]
        Mushroom = 47,

        /// <summary>
        /// 彩虹桥
        /// </summary>
        [Description("彩虹桥")]
        TheRainbow = 48,

        /// <summary>
        /// 黑洞
        /// </summary>
        [Description("黑洞")]
        BlackHole = 49,

        /// <summary>
        /// 攀爬墙面
        /// </summary>
        [Description("攀爬墙面")]
        ClimbingWall = 50,

        /// <summary>
        /// 活动砖块
        /// </summary>
        [Description("活动砖块")]
        ActivityBlock = 51,

        /// <summary>
        /// 下坡
        /// </summary>
        [Description("下坡")]
        Downhill = 52,


        /// <summary>
        /// 吊桥
        /// </summary>
        [Description("吊桥")]
        HangingBridge = 53,


        /// <summary>
        /// 瀑布
        /// </summary>
        [Description("瀑布")]
        WaterFall = 54,

        /// <summary>
        ///  积水
        /// </summary>
        [Description("积水")]
        Ponding = 55,

        /// <summary>
        ///  钟乳石
        /// </summary>
        [Description("钟乳石")]
        Stalactite = 56,

        /// <summary>
        ///  水车
        /// </summary>
        [Description("水车")]
        Watercart = 57,

        /// <summary>
        ///  镜头动画
        /// </summary>
        [Description("镜头动画")]
        CameraAnimation = 58,

        /// <summary>
        ///  荡绳
        /// </summary>
        [Description("荡绳")]
        Rope = 59,

        /// <summary>
        ///  滑坡
        /// </summary>
        [Description("滑坡")]
        SlideRoad = 60,

        /// <summary>
        ///  加速带
        /// </summary>
        [Description("加速带")]
        SpeedAdvance = 61,

        /// <summary>
        ///  炸弹蘑菇
        /// </summary>
        [Description("炸弹蘑菇")]
        BombMushroom = 62,

        /// <summary>
        ///  弹跳蘑菇
        /// </summary>
        [Description("弹跳蘑菇")]
        JumpMushroom = 63,

        /// <summary>
        ///  武术仙人掌
        /// </summary>
        [Description("武术仙人掌")]
        KungFuCactus = 64,

        /// <summary>
        ///  火焰图腾
        /// </summary>
        [Description("火焰图腾")]
        FireTotem = 65,

        /// <summary>
        ///  盔甲兵
        /// </summary>
        [Description("盔甲兵")]
        ArmourMonster = 66,

        /// <summary>
        ///  灯笼花
        /// </summary>
        [Description("灯笼花")]
        LightFlower = 67,

        /// <summary>
        ///  绷带猪
        /// </summary>
        [Description("绷带猪")]
        BandagePig = 68,

        /// <summary>
        ///  陨石（火焰）
        /// </summary>
        [Description("陨石（火焰）")]
        Meteorolite = 69,

        /// <summary>
        ///  魔法飞弹（火焰）
        /// </summary>
        [Description("魔法飞弹（火焰）")]
        MagicMissile = 70,

        /// <summary>
        ///  舌头怪
        /// </summary>
        [Description("舌头怪")]
        TongueMonster = 71,

        /// <summary>
        ///  随机图腾
        /// </summary>
        [Description("随机图腾")]
        RandomTotem = 72,

        /// <summary>
        ///  传送水晶
        /// </summary>
        [Description("传送水晶")]
        Transmit = 73,

        /// <summary>
        ///  人体大炮
        /// </summary>
        [Description("人体大炮")]
        Cannon = 74,

        /// <summary>
        ///  神秘浮石
        /// </summary>
        [Description("神秘浮石")]
        SecretStone = 75,

        /// <summary>
        ///  摆锤
        /// </summary>
        [Description("摆锤")]
        PendulumBob = 76,

        /// <summary>
        ///  钉刺
        /// </summary>
        [Description("钉刺")]
        Acanthosphere = 77,

        /// <summary>
        ///  蠢鸭
        /// </summary>
        [Description("蠢鸭")]
        StupidDuck = 78,

        /// <summary>
        /// 铜币
        /// </summary>
        [Description("铜币")]
        copper = 79,

        /// <summary>
        /// 银币
        /// </summary>
        [Description("银币")]
        silver = 80,

        /// <summary>
        /// 金币
        /// </summary>
        [Description("金币")]
        gold = 81,

        /// <summary>
        /// 无尽铜币
        /// </summary>
        [Description("无尽铜币")]
        infinity_copper = 82,

        /// <summary>
        /// 无尽银币
        /// </summary>
        [Description("无尽银币")]
        infinity_silver = 83,

        /// <summary>
        /// 无尽金币
        /// </summary>
        [Description("无尽金币")]
        infinity_gold = 84,

        /// <summary>
        /// 宝箱金币雨
        /// </summary>
        [Description("宝箱金币雨")]
        Jbox_rain = 85,

        /// <summary>
        /// 能量宝箱
        /// </summary>
        [Description("能量宝箱")]
        energyBox = 86,

        /// <summary>
        /// 推进器
        /// </summary>
        [Description("推进器")]
        booster = 87,

        /// <summary>
        /// 弹簧
        /// </summary>
        [Description("弹簧")]
        spring = 88,

        /// <summary>
        /// 石头
        /// </summary>
        [Description("石头")]
        stone = 89,

        /// <summary>
        /// 地面怪
        /// </summary>
        [Description("地面怪")]
        groundMonster = 90,

        /// <summary>
        /// 红色山丘
        /// </summary>
        [Description("红色山丘")]
        redMountain = 91,

        /// <summary>
        /// 全洞
        /// </summary>
        [Description("全洞")]
        holeAll = 92,

        /// <summary>
        /// 底洞
        /// </summary>
        [Description("底洞")]
        holeBottom = 93,

        /// <summary>
        /// 荆棘
        /// </summary>
        [Description("荆棘")]
        thorn = 94,

        /// <summary>
        /// Boss
        /// </summary>
        [Description("Boss")]
        boss = 95,

        /// <summary>
        /// 彩虹箱
        /// </summary>
        [Description("彩虹箱")]
        rainbowBox = 96,

        /// <summary>
        /// 加速圈
        /// </summary>
        [Description("加速圈")]
        boostCircle = 97,

        /// <summary>
        /// 飞轮
        /// </summary>
        [Description("飞轮")]
        wheel = 98,

        /// <summary>
        /// 攀爬
        /// </summary>
        [Description("攀爬")]
        climb = 99,

        /// <summary>
        /// 穿越通道
        /// </summary>
        [Description("穿越通道")]
        trageenway = 100,

        /// <summary>
        /// 隧道出口
        /// </summary>
        [Description("隧道出口")]
        tunnelExitHoler = 101,

        /// <summary>
        /// 场景入口
        /// </summary>
        [Description("场景入口")]
        specialstartexit = 102,

        /// <summary>
        /// 镜头控制
        /// </summary>
        [Description("镜头控制")]
        cameraControl = 103,

        /// <summary>
        /// 能量探测
        /// </summary>
        [Description("能量探测")]
        energyDetect = 104,

        /// <summary>
        /// 强力护盾
        /// </summary>
        [Description("强力护盾")]
        strongShield = 105,

        /// <summary>
        /// 加速前进
        /// </summary>
        [Description("加速前进")]
        upSpeed = 106,

        /// <summary>
        /// 宝箱加速
        /// </summary>
        [Description("宝箱加速")]
        Jbox_speedup = 107,

        /// <summary>
        /// 金币掉落
        /// </summary>
        [Description("金币掉落")]
        fall = 108,

        /// <summary>
        /// 能量道具
        /// </summary>
        [Description("能量道具")]
        EnergyProp = 109,

        /// <summary>
        /// 普通泡泡
        /// </summary>
        [Description("普通泡泡")]
        normalBubble = 110,

        /// <summary>
        /// 神灯
        /// </summary>
        [Description("神灯")]
        magicLamp = 111,

        /// <summary>
        /// 万圣节糖果
        /// </summary>
        [Description("万圣节糖果")]
        hallowenCandy = 112,

        /// <summary>
        /// 墙
        /// </summary>
        [Description("墙")]
        wall = 113,

        /// <summary>
        /// 冰块
        /// </summary>
        [Description("冰块")]
        ice = 114,

        /// <summary>
        /// 玉龙珠
        /// </summary>
        [Description("玉龙珠")]
        jadeDragonBall = 115,

        /// <summary>
        /// 荣耀勋章
        /// </summary>
        [Description("荣耀勋章")]
        gloryMedal = 116,

        /// <summary>
        /// 独角兽之角
        /// </summary>
        [Description("独角兽之角")]
        unicornHorn = 117,

        /// <summary>
        /// 硬化
        /// </summary>
        [Description("硬化")]
        harden = 118,

        /// <summary>
        /// 斗篷
        /// </summary>
        [Description("斗篷")]
        cloak = 119,

        /// <summary>
        /// 红魔
        /// </summary>
        [Description("红魔")]
        redSatan = 120,

        /// <summary>
        /// 蓝魔
        /// </summary>
        [Description("蓝魔")]
        blueSatan = 121,

        /// <summary>
        /// 创造者
        /// </summary>
        [Description("创造者")]
        creator = 122,

        /// <summary>
        /// 幽灵天使
        /// </summary>
        [Description("幽灵天使")]
        ghostAngel = 123,

        /// <summary>
        /// 竖障碍
        /// </summary>
        [Description("竖障碍")]
        vertical = 124,

        /// <summary>
        /// 陷阱洞
        /// </summary>
        [Description("陷阱洞")]
        trapHole = 125,

        /// <summary>
        /// 飞行陷阱
        /// </summary>
        [Description("飞行陷阱")]
        flyTrap = 126,

        /// <summary>
        /// 卫星陷阱
        /// </summary>
        [Description("卫星陷阱")]
        satelliteTrap = 127,

        /// <summary>
        /// 爱心陷阱
        /// </summary>
        [Description("爱心陷阱")]
        loveHeartTrap = 128,

        /// <summary>
        /// 滚筒
        /// </summary>
        [Description("滚筒")]
        roller = 129,

        /// <summary>
        /// 高滚筒
        /// </summary>
        [Description("高滚筒")]
        highRoller = 130,

        /// <summary>
        /// 木桶
        /// </summary>
        [Description("木桶")]
        barrel = 131,

        /// <summary>
        /// 地雷
        /// </summary>
        [Description("地雷")]
        landmine = 132,

        /// <summary>
        /// 墙面
        /// </summary>
        [Description("墙面")]
        wallFacade = 133,

        /// <summary>
        /// 新地雷
        /// </summary>
        [Description("新地雷")]
        newLandmine = 134,

        /// <summary>
        /// 低地
        /// </summary>
        [Description("低地")]
        lowLand = 135,

        /// <summary>
        /// 木栅栏
        /// </summary>
        [Description("木栅栏")]
        woodenFence = 136,

        /// <summary>
        /// 火焰栅栏
        /// </summary>
        [Description("火焰栅栏")]
        flameFence = 137,

        /// <summary>
        /// 怪光
        /// </summary>
        [Description("怪光")]
        strangeLight = 138,

        /// <summary>
        /// 花
        /// </summary>
        [Description("花")]
        flower = 139,

        /// <summary>
        /// 外墙
        /// </summary>
        [Description("外墙")]
        facadeWall = 140,

        /// <summary>
        /// 高障碍
        /// </summary>
        [Description("高障碍")]
        highObstacle = 141,

        /// <summary>
        /// 地板
        /// </summary>
        [Description("地板")]
        floor = 142,

        /// <summary>
        /// 力场
        /// </summary>
        [Description("力场")]
        forceField = 143,

        /// <summary>
        /// 低洼
        /// </summary>
        [Description("低洼")]
        lowLying = 144,

        /// <summary>
        /// 高墙
        /// </summary>
        [Description("高墙")]
        highWall = 145,

        /// <summary>
        /// 剑
        /// </summary>
        [Description("剑")]
        sword = 146,
    }
}
