using System;
using System.Collections.Generic;
using GameCommon;
using Xunit;

public class DataTableTests
{
	[Fact]
	public void RewardRowsParseFromATable()
	{
		// The blank line and the trailing newline give no rows, so three lines of text make two
		// rows.
		List<RewardData> rows = IDataCell.ParseTable<RewardData>(
			"{\"ID\":3,\"ItemID\":7,\"Count\":2,\"GoldCount\":100,\"DiamondCount\":5,\"Petchip\":1,\"Peach\":9}\n\n{\"ID\":4}\n");
		Assert.Equal(2, rows.Count);
		Assert.Equal(new[] { 3, 7, 2, 100, 5, 1, 9 }, new[] { rows[0].ID, rows[0].ItemID, rows[0].Count, rows[0].GoldCount, rows[0].DiamondCount, rows[0].Petchip, rows[0].Peach });
		Assert.Equal(4, rows[1].ID);
	}

	[Fact]
	public void RoleRowTakesSexByName()
	{
		// Sex is given as "girl" yet reads as SelSex.Girl, so the enum name is matched without
		// regard to case.
		RoleData row = IDataCell.ParseTable<RoleData>("{\"ID\":2,\"Name\":\"Mia\",\"Sex\":\"girl\",\"Skill\":\"s\",\"Message\":\"m\",\"Model\":\"role_02\"}\n{\"ID\":3}")[0];
		Assert.Equal(SelSex.Girl, row.Sex);
		Assert.Equal("role_02", row.Model);
		Assert.Equal("Mia", row.Name);
	}

	[Fact]
	public void SceneRowTakesTypeAsFlagName()
	{
		SceneData row = IDataCell.ParseTable<SceneData>("{\"id\":5,\"type\":\"Boss\",\"name\":\"b\",\"resName\":\"scene_boss\",\"group\":2}\n{\"id\":6}")[0];
		Assert.Equal(SceneData.SceneType.Boss, row.type);
		Assert.Equal(new object[] { 5, "scene_boss", 2 }, new object[] { row.id, row.resName, row.group });
	}

	[Fact]
	public void SoundRowTakesSoundIdByName()
	{
		SoundData row = IDataCell.ParseTable<SoundData>("{\"RoleID\":1,\"SoundID\":\"Dead\",\"ResName\":\"Sound/dead\"}\n{\"RoleID\":2}")[0];
		Assert.Equal(SoundID.Dead, row.SoundID);
		Assert.Equal(1, row.RoleID);
		Assert.Equal("Sound/dead", row.ResName);
	}

	[Fact]
	public void TaskRowsTakeOneConditionOrAList()
	{
		// Condition ids and params pair by position: [0,1] with [500,1000] gives id 0 → 500 and id
		// 1 → 1000, and a single [2] with [5] gives LevelUp → 5.
		List<TaskData> rows = IDataCell.ParseTable<TaskData>(
			"{\"ID\":1,\"TaskType\":\"Daily\",\"ConditionID\":\"[2]\",\"ConditionParam\":\"[5]\",\"RewardID\":3}\n" +
			"{\"ID\":2,\"ConditionID\":\"[0,1]\",\"ConditionParam\":\"[500,1000]\"}");
		Assert.Equal(TaskData.eTaskType.Daily, rows[0].TaskType);
		Assert.Equal(5, rows[0].Condition[TaskData.eTaskConditionType.LevelUp]);
		Assert.Equal(500, rows[1].Condition[TaskData.eTaskConditionType.RunOverMeter]);
		Assert.Equal(1000, rows[1].Condition[TaskData.eTaskConditionType.GetCoin]);
	}

	[Fact]
	public void MissingOrEmptyValuesKeepTheDefaults()
	{
		// An absent key keeps the row's own default (1 for ID and ItemID here), while an empty
		// value gives 0 for an int, "" for a string and None for SoundID.
		RewardData missing = IDataCell.ParseTable<RewardData>("{\"Count\":4}")[0];
		Assert.Equal(1, missing.ID);
		Assert.Equal(1, missing.ItemID);
		RoleData empty = IDataCell.ParseTable<RoleData>("{\"ID\":\"\",\"Name\":\"\"}")[0];
		Assert.Equal(0, empty.ID);
		Assert.Equal("", empty.Name);
		Assert.Equal(SoundID.None, IDataCell.ParseTable<SoundData>("{\"SoundID\":\"\"}")[0].SoundID);
	}

	[Fact]
	public void ConversionsRefuseBadText()
	{
		// Each converter throws rather than falling back: "1" is not a boolean, "-1" overflows
		// uint, an unknown name fails the enum, and double is refused before its text is read.
		Assert.Throws<FormatException>(() => Utility.StringToInt32("x"));
		Assert.Throws<OverflowException>(() => Utility.StringToUInt32("-1"));
		Assert.Throws<FormatException>(() => Utility.StringToBoolean("1"));
		Assert.Throws<ArgumentException>(() => Utility.StringToEnum<SelSex>("Robot"));
		Assert.Throws<NotSupportedException>(() => Utility.StringToGeneral<double>(""));
		Assert.Equal(7u, Utility.StringToGeneral<uint>("7"));
	}
}
