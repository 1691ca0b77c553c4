/*
 * Builds a task record from a JSON object. Scalar fields are converted one by one, and the
 * ConditionID and ConditionParam strings are paired element by element into the Condition
 * dictionary. The two nested enums give the task category and the meaning of each condition id.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GameCommon
{
	[Serializable]
	public class TaskData : IDataCell
	{
		public int ID = 0;																//任务ID
		public eTaskType TaskType = eTaskType.Main;										//任务类型
		public string Name = string.Empty;												//任务名称
		public string Details = string.Empty;											//任务描述
		/// <summary>
		/// Keys are condition types and values are their required amounts; the dictionary is
		/// created with the object, and Deserialize only adds to it.
		/// </summary>
		public Dictionary<eTaskConditionType, int> Condition = new Dictionary<eTaskConditionType, int>() { };	//奖励条件,前面为条件id, 后面为条件需要的参数
		public int RewardID = 0;														//奖励ID
		public string RelateRoleLevel = string.Empty;									//绑定角色等级

		/// <summary>
		/// 任务失效时间
		/// </summary>
		public string FailTime = string.Empty;

        public TaskData()
        {

        }
		
		protected override IDataCell Deserialize(string json)
		{
			var jsonData = MiniJSON.JsonDecode(json) as Hashtable;
			if (jsonData.ContainsKey("ID"))
			{
				this.ID = Utility.StringToInt32(jsonData["ID"].ToString());
			}
			if (jsonData.ContainsKey("TaskType"))
			{
				this.TaskType = Utility.StringToEnum<eTaskType>(jsonData["TaskType"].ToString());
			}
			if (jsonData.ContainsKey("Name"))
			{
				this.Name = Utility.StringToString(jsonData["Name"].ToString());
			}
			if (jsonData.ContainsKey("Details"))
			{
				this.Details = Utility.StringToString(jsonData["Details"].ToString());
			}
			// Conditions are read only when both keys exist; with just one of them, Condition
			// stays empty.
			if (jsonData.ContainsKey("ConditionID") && jsonData.ContainsKey("ConditionParam"))
			{
				// Each string must carry one wrapping character at each end; an empty string gives
				// length 0, and the later Substring(1, -2) throws.
				int idIndex = Utility.StringToString(jsonData["ConditionID"].ToString()).Length;
				int paramIndex = Utility.StringToString(jsonData["ConditionParam"].ToString()).Length;
				// Only ConditionID is tested for a comma, so a single id paired with "[100,200]"
				// reaches StringToInt32 as "100,200" and throws a FormatException.
				if (Utility.StringToString(jsonData["ConditionID"].ToString()).Contains(",") == true)
				{
					// Example: "[3,5]" has length 5, so Substring(1, 3) gives "3,5", which splits
					// into "3" and "5"; paired with "[100,200]" this yields ContinuousLogin→100
					// and UnLockPet→200.
					string[] conditionIDs = Utility.StringToString(jsonData["ConditionID"].ToString()).Substring(1, idIndex - 2).Split(',');
					string[] conditionParams = Utility.StringToString(jsonData["ConditionParam"].ToString()).Substring(1, paramIndex - 2).Split(',');
					for (int i = 0; i < conditionIDs.Length; i++)
					{
						eTaskConditionType id = Utility.StringToEnum<eTaskConditionType>(conditionIDs[i]);
						// int.Parse throws on an empty element, and having fewer params than ids
						// raises IndexOutOfRangeException.
						int param = int.Parse(conditionParams[i]);
						// Add throws on a repeated id, including when Deserialize runs a second
						// time on the same instance.
						this.Condition.Add(id, param);
					}
				}
				else
				{
					// For "[7]", the inner text "7" parses to IntoTravelMode.
					eTaskConditionType id = Utility.StringToEnum<eTaskConditionType>(Utility.StringToString(jsonData["ConditionID"].ToString()).Substring(1, idIndex - 2));
					int param = Utility.StringToInt32(Utility.StringToString(jsonData["ConditionParam"].ToString()).Substring(1, paramIndex - 2));
					this.Condition.Add(id, param);
				}
			}
			if (jsonData.ContainsKey("RewardID"))
			{
				this.RewardID = Utility.StringToInt32(jsonData["RewardID"].ToString());
			}
			if (jsonData.ContainsKey("RelateRoleLevel"))
			{
				this.RelateRoleLevel = Utility.StringToString(jsonData["RelateRoleLevel"].ToString());
			}
			if (jsonData.ContainsKey("FailTime"))
			{
				this.FailTime = Utility.StringToString(jsonData["FailTime"].ToString());
			}
			return this;
		}

		/// <summary>
		/// 任务类型
		/// </summary>
		public enum eTaskType
		{
			Main = 0x00,
			Daily = 0x01,
            Time = 0x2,
            Advance = 0x3,
			/// <summary>
			/// eTaskType has no Flags attribute, so All is a single value, 255, and not a union of
			/// the others.
			/// </summary>
			All = 0xFF
		}

		/// <summary>
		/// 任务条件类型
		/// </summary>
		public enum eTaskConditionType
		{
			/// <summary>
			/// Members take consecutive values from 0 in declaration order, and numeric ids in the
			/// data are parsed against them, so inserting a member shifts every later id.
			/// </summary>
			RunOverMeter = 0,   //跑酷xx米
			GetCoin,            //获得xx金币
			LevelUp,            //【玩家】升级
			ContinuousLogin,    //连续登录xx天
			GotoWithPet,        //携带宠物闯关半场
			UnLockPet,          //解锁宠物
			StampMonster,       //踩怪
			IntoTravelMode,     //进入传送关
			IntoSuperMode,      //进入极速模式
			GetPoints,          //获得分数
			RunInning,          //【半场】闯关成功
			JumpTimes,          //跳跃次数
			PickItem,           //拾取道具
			DoubleJumpTimes,    //二段跳次数
			SlumpTimes,         //摔倒次数
			SurpassSelf,        //超越自己 
			CollectMagneticProps,//吸铁石收集道具
			SettlementPoint,    //结算获得分数距离分数
			AttainGrade,		//达到评级，S、A、B、C
			GameOneShot,		//一局游戏
			CollectFlyProps,	//火箭背包收集道具（按个数）
			Revive,             //通关复活
			UseRole,            //使用指定角色
			CollectUnbeatableProps,//无敌收集道具（按个数）
			CollectChangeCoinProps,//变身收集金币
			WipeFlybomb,		//消灭飞行炸弹怪
			WipeCrab,			//消灭飞行蟹
			WipeSmallMonster,	//消灭小怪
			WipeBricks,			//击碎砖块
			FinishDailyTask,    //完成n个每日任务
			PlayGameTimes,      //游戏N次
			IntoScene,          //进入指定场景
			GamePlayTime,       //游戏时长(单位：'秒')
			GlideTime,          //使用滑翔时长(单位：'秒')
			GetDiamond,         //获得钻石
			RunToEnd,           //跑酷走完s%金币坊，m%城堡，h%高塔
			UsePet,             //使用宠物，参数0即任意宠物，否则特定宠物id
			UseStartSprint,	    //使用冲刺次数>=p%(基数p)
			UseRelay,		    //使用接力次数>=p%(基数p)
			BuyRandomItem,	    //使用点金手购买“1”个道具
			CollectPetChip,	    //收集“1”个宠物碎片
			CollectRobotProps,  //收集机器人极速模式所需道具50个
			GetCombineRobot,    //获得“1”个机器人合体
			TotalCoin,          //累计获得金币
			IfTotalScoreReach,  //分数达到xx
			TotalKillNum,       //累计消灭怪物
			OutShield,          //弹开障碍
			OutHpWith,          //掉入陷阱
			Pass_The_Wheel,     //穿过飞轮
			NewPathMove,        //进入穿越通道
			Suspend,            //穿出隧道
			PropMag,            //拾取吸铁石
			Tough,              //拾取强力护盾
			
		}
	}
}
