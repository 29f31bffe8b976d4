/*
 * Runs xUnit checks on purchase, area, spawn, payout, away-time and save rules. Each test builds a
 * new Game and calls Begin, except one that first tries a move before starting. It then drives
 * play through Run or Screen with scripted clicks, taps and frame steps. Tests write SD fields
 * directly to reach a branch. They then assert on those fields, on PlayerPrefs strings, or on
 * scene objects found by name.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests
{
	/// <summary>
	/// Scale values read back through Scale: Shown for a visible object, Hidden for one shrunk to
	/// zero.
	/// </summary>
	static readonly Vector2 Shown = new Vector2(1, 1), Hidden = new Vector2(0, 0);

	[Fact]
	public void BuyByTen_StopsPayingWhenFundsRunOut_WithoutMessage()
	{
		Game g = new Game().Begin();
		g.Run("click Husen1 HusenClick");
		Assert.Equal(new Color(0x9D / 255f, 0x9D / 255f, 0x9D / 255f, 0xEE / 255f), g.Find("Husen0").GetComponent<UnityEngine.UI.Image>().color);
		SD.rpoint = 100;
		// Starting from 100, the batch ends with 10 left and 8 units bought, and no shortage text
		// appears: buying stops partway instead of refusing the whole batch.
		Assert.DoesNotContain("不足", g.Screen("click Buy0 BuyItem"));
		Assert.Equal(10, SD.rpoint);
		Assert.Equal(8, SD.EsaList_GL[0]);
		g.Run("click Husen0 HusenClick");
		Assert.Equal("30", g.Text("EsaValue0"));
	}

	[Fact]
	public void PremiumBait_PackOfTenOnlyAtFifty_ElseOne()
	{
		Game g = new Game().Begin();
		SD.RPOINT_D = 100;
		g.Run("click MBTN_5 Clicks");
		// EsaValue is forced to 5 rather than 50, so only one unit is bought for 5, leaving 95 of
		// 100.
		g.Find("Buy3").GetComponent<BuyScript>().EsaValue = 5;
		g.Run("click Buy3 BuyItem");
		Assert.Equal(1, SD.EsaList_GL[3]);
		Assert.Equal(95, SD.RPOINT_D);
	}

	[Fact]
	public void SoundItem_ShownFromArea5_BoughtOnce_OpensSecondSettingsTab()
	{
		Game g = new Game().Begin();
		g.Run("click MBTN_1 Clicks");
		Assert.Equal(Hidden, g.Scale("ESA_ITEMS"));
		// Unlocking area index 4 and reopening the menu is what reveals the item panel.
		SD.AREA_LV_LIST_GL[4] = 1;
		g.Run("click MBTN_1 Clicks");
		Assert.Equal(Shown, g.Scale("ESA_ITEMS"));
		Assert.Contains("雨のかけらが不足しています。", g.Screen("click BuyBTNS BuySound"));
		SD.rpoint = 5000;
		// At 5000 the buy succeeds, records 1 in slot 6 and shows the BuyBTNHutaS cover.
		g.Run("click BuyBTNS BuySound");
		Assert.Equal(1, SD.EsaList_GL[6]);
		Assert.Equal(Shown, g.Scale("BuyBTNHutaS"));
		Assert.Equal("1", g.Text("EsaCount6"));
		SD.rpoint = 5000;
		// A second buy is refused and the balance stays 5000.
		Assert.Contains("既に入手済みです。", g.Screen("click BuyBTNS BuySound"));
		Assert.Equal(5000, SD.rpoint);
		g.Run("click SettingBTN SettingOpen");
		Assert.True(g.Active("SetTab"));
	}

	[Fact]
	public void AreaLevelUp_ShortFunds_NoticeOnlyOnUnlock()
	{
		Game g = new Game().Begin();
		g.Run("click MBTN_3 Clicks");
		SD.rpoint = 999;
		// With 999, unlocking area 1 shows the shortage notice and leaves both its level and the
		// balance unchanged.
		Assert.Contains("雨のかけらが不足しています。", g.Screen("click AreaLvUp1 Lvup"));
		Assert.Equal(0, SD.AREA_LV_LIST_GL[1]);
		Assert.Equal(999, SD.rpoint);
		SD.rpoint = 2000;
		// Raising area 0 to level 2 takes 2000 down to 1000, the next price reads 1500, and no
		// popup opens.
		g.Run("click AreaLvUp0 Lvup");
		Assert.Equal(2, SD.AREA_LV_LIST_GL[0]);
		Assert.Equal("1000", g.Text("rpoint"));
		Assert.Equal("1500", g.Text("AreaLvValue0"));
		Assert.False(g.Active("PopWindow"));
	}

	[Fact]
	public void AreaMove_BlockedBeforeStart_WhilePlacing_AndAtTheEnds()
	{
		Game g = new Game();
		SD.AREA_LV_LIST_GL[1] = 1;
		// Game is not begun yet, so moving right must leave AreaNO_GL at 0 even with area 1
		// unlocked.
		g.Run("click AREAMOVE Test_R");
		Assert.Equal(0, SD.AreaNO_GL);
		// With Esa0 open for placing, moving is also blocked.
		g.Begin().Run("click Esa0 EsaClick", "click AREAMOVE Test_R");
		Assert.Equal(0, SD.AreaNO_GL);
		g.Run("click EsaClose EsaClickClose", "click AREAMOVE Test_L");
		Assert.Equal(0, SD.AreaNO_GL);
		for (int i = 0; i < 5; i++) SD.AREA_LV_LIST_GL[i] = 1;
		// Six moves right over five unlocked areas stop at index 4, with LEAF4 active and LEAF0
		// not.
		for (int i = 0; i < 6; i++) g.Run("click AREAMOVE Test_R");
		Assert.Equal(4, SD.AreaNO_GL);
		Assert.True(g.Active("LEAF4") && !g.Active("LEAF0"));
	}

	[Fact]
	public void Creature_PopsOnlyInTheShownArea_ElseWaitsTwoSeconds()
	{
		Game g = new Game().Begin();
		SD.PointList2_GL[0].POP_FLG = 1;
		SD.PointList2_GL[0].POP_TIME = 0;
		// Spot list 2 falls due while area 0 is shown, so it stays pending, its timer resets to 2
		// and char1 gets no child.
		g.Run("frames 1");
		Assert.Equal(1, SD.PointList2_GL[0].POP_FLG);
		Assert.Equal(2f, SD.PointList2_GL[0].POP_TIME);
		Assert.Equal(0, g.Find("char1").transform.childCount);
	}

	[Fact]
	public void Creature_TapIgnoredWhileMenuOpenOrPlacing()
	{
		Game g = new Game().Begin();
		SD.PointList1_GL[0].POP_FLG = 1;
		SD.PointList1_GL[0].POP_TIME = 0;
		// Taps land while the menu is open and again while placing; neither may collect the
		// creature.
		g.Run("frames 1", "click MenuBTN LeftMove", "tap 240 300", "click CloseBTN RightMove", "click Esa0 EsaClick", "tap 240 300", "frames 1");
		Assert.Equal(0, g.Find("LEAF0").transform.childCount);
		// Once placing is closed the same tap collects it and LEAF0 gains a child.
		g.Run("click EsaClose EsaClickClose", "tap 240 300", "frames 1");
		Assert.Equal(1, g.Find("LEAF0").transform.childCount);
	}

	[Fact]
	public void SpawnOdds_StayInEachAreaAndSpotList()
	{
		Game g = new Game().Begin();
		// Stepping by 4 visits only areas 0 and 4, each forced due 40 times to sample the random
		// picks.
		for (int area = 0; area < 5; area += 4)
		{
			SD.AREA_LV_LIST_GL[area] = 1;
			SD.AreaNO_GL = area;
			for (int n = 0; n < 40; n++)
			{
				foreach (POINT_CLASS p in SD.PointList(area)) { p.POP_FLG = 1; p.POP_TIME = 0; }
				g.Run("frames 1");
				foreach (POINT_CLASS p in SD.PointList(area))
				{
					Assert.Equal(2, p.POP_FLG);
					Assert.InRange(p.CHAR_ELEM, 0, 2);
					// Area 0 gives creature 0 except 1 or 2 at spot 3; in area 4, 20 is allowed
					// only at spot 3 and 21 only at spot 4.
					if (area == 0) Assert.Contains(p.CHAR_NO, p.POINT_NO == 3 ? new[] { 1, 2 } : new[] { 0 });
					else Assert.Contains(p.CHAR_NO, new[] { 4, 5, 6, 14, 20, 21 }.Where(c => (c != 20 || p.POINT_NO == 3) && (c != 21 || p.POINT_NO == 4)));
				}
			}
		}
	}

	[Theory]
	[InlineData(0, 0, 34)]
	[InlineData(0, 1, 69)]
	[InlineData(1, 0, 69)]
	[InlineData(2, 1, 345)]
	public void LeafPay_RarityTimesItemDoubleTimesAreaLevel_Floored_OnlyOnce(int elem, int doubled, int pay)
	{
		Game g = new Game().Begin();
		// With area level 3, rarity 0 pays 34 undoubled and 69 doubled, not 68, so the floor is
		// taken after the doubling.
		SD.AREA_LV_LIST_GL[0] = 3;
		SD.EsaList_GL[4] = doubled;
		SD.PointList1_GL[2].POP_FLG = 2;
		GetBtnScript get = ((GameObject)UnityEngine.Object.Instantiate(SD.WGO_GL, new Vector2(0, 0), Quaternion.identity)).GetComponent<GetBtnScript>();
		get.charno = 4;
		get.charelem = elem;
		get.popno = 2;
		// Calling getchar twice on one spot must pay once and leave POP_FLG at 0.
		get.getchar();
		get.getchar();
		Assert.Equal(pay, SD.rpointbuff);
		Assert.Equal(1, new[] { SD.CN_GL, SD.CR_GL, SD.CL_GL }[elem][4]);
		Assert.Equal(0, SD.PointList1_GL[2].POP_FLG);
		// The saved list is comma-separated, and its entry 4 holds the new count.
		Assert.Equal("1", PlayerPrefs.GetString(new[] { "CN_GL", "CR_GL", "CL_GL" }[elem], null).Split(',')[4]);
	}

	[Fact]
	public void LightPay_GrowsWithAreaLevel()
	{
		Game g = new Game().Begin();
		SD.AREA_LV_LIST_GL[0] = 10;
		SD.HikariGetC_GL = 3;
		// POP is called directly so a light appears at once, then the test taps where hikari0
		// sits.
		g.Find("FOBJ").GetComponent<RandomCharInstantiate>().POP();
		g.Run("frames 1");
		Vector2 p = g.Child("hikari0").transform.position;
		g.Run("tap " + p.x + " " + p.y, "frames 1");
		Assert.Equal(4, SD.rpointbuff + SD.rpoint);
	}

	[Theory]
	[InlineData(59, 0)]
	[InlineData(3600, 60)]
	[InlineData(100000, 720)]
	public void TimeAwayBonus_OneAMinute_UpToTwelveHours(long secs, int pay)
	{
		Game g = new Game().Begin();
		// 59 seconds is under a minute and pays 0; 100000 exceeds twelve hours (43200 seconds) and
		// is capped at 720.
		SD.HOUTI_BONUS(secs, 1);
		Assert.Equal(pay, SD.rpointbuff);
	}

	[Fact]
	public void Resume_ClockBack_PaysNothing()
	{
		Game g = new Game().Begin();
		g.Run("pause");
		// OUT_T is pushed 600 ahead between pause and resume, and the resulting gap must buffer
		// nothing.
		SD.OUT_T += 600;
		g.Run("resume");
		Assert.Equal(0, SD.rpointbuff);
	}

	[Fact]
	public void FragmentMovie_HalvesBaitWaits_FloorOfOne_CreaturesUntouched()
	{
		Game g = new Game().Begin();
		SD.MOVIE_ELEM = 1;
		SD.PointList1_GL[0].POP_FLG = 1;
		SD.PointList1_GL[0].POP_TIME = 30;
		SD.PointList3_GL[1].POP_FLG = 1;
		SD.PointList3_GL[1].POP_TIME = 1.6f;
		SD.PointList5_GL[2].POP_FLG = 2;
		SD.PointList5_GL[2].POP_TIME = 50;
		// Closing the reward with MOVIE_ELEM 1 halves waits: 30 becomes 15, and 1.6 halves to 0.8,
		// raised to the floor of 1. The POP_FLG 2 entry keeps 50.
		g.Find("RewardWindow").GetComponent<GuardOffBtnScript>().CloseRewardBtn();
		Assert.Equal(15f, SD.PointList1_GL[0].POP_TIME);
		Assert.Equal(1f, SD.PointList3_GL[1].POP_TIME);
		Assert.Equal(50f, SD.PointList5_GL[2].POP_TIME);
		Assert.Equal(100, SD.rpointbuff);
	}

	[Fact]
	public void AdFree_StoreItemSetsFlag_MovieSkippedToReward()
	{
		Game g = new Game().Begin();
		AppC.ItemStore.SetItemCount(SD.G_ID_DK, 1);
		// Owning one G_ID_DK item and passing through the shop sets ERRORFLG to 1, saves it and
		// covers BuyBTND.
		g.Run("click MBTN_5 Clicks", "click ShopOpen shopopen", "frames 1", "click AFTER_SHOP_WINDOW CloseWindow");
		Assert.Equal(1, SD.ERRORFLG);
		Assert.Equal(Shown, g.Scale("BuyBTNHutaD"));
		Assert.Equal("1", PlayerPrefs.GetString("ERRORFLG", null));
		Assert.Equal("", g.Run("click BuyBTND MoveItemStore"));
		// With ERRORFLG set, starting a movie leads straight to the reward window and guard.
		g.Run("click MovieIcon MovieBtn", "click PLAYBACKWINDOW MoviePlayStart");
		Assert.True(g.Active("RewardWindow") && g.Active("Guard"));
	}

	[Fact]
	public void StoreCrystals_NegativeCountTakenAsNone()
	{
		Game g = new Game().Begin();
		// A store count of -5 credits nothing and is left as -5 in the store.
		AppC.ItemStore.SetItemCount(SD.G_ID, -5);
		g.Run("click MBTN_5 Clicks");
		Assert.Equal(0, SD.RPOINT_D);
		Assert.Equal(-5, AppC.ItemStore.GetItemCount(SD.G_ID));
	}

	[Fact]
	public void Trade_AtMostThousandCrystalsACall()
	{
		Game g = new Game().Begin();
		SD.rPpoint = 12345;
		// Trading 12345 moves only 1000 per call, leaving 2345.
		g.Run("click MBTN_5 Clicks", "click Trade Trade");
		Assert.Equal(1000, SD.RPOINT_D);
		Assert.Equal(2345, SD.rPpoint);
	}

	[Fact]
	public void SecondStart_ShowsWhatTheFirstLeft_NoStartWindow()
	{
		Game g = new Game().Begin();
		SD.RPOINT_D = 7;
		SD.ESA_LV_LIST_GL[2] = 3;
		SD.AREA_LV_LIST_GL[1] = 1;
		SD.PointList4_GL[3].POP_FLG = 1;
		SD.PointList4_GL[3].POP_TIME = 12.5f;
		SD.CL_GL[21] = 2;
		// These clicks set the volumes read back after restart as 0.4 and 0.6, and move to area 1.
		g.Run("click SettingBTN SettingOpen", "click SettingWindow AME_M", "click SettingWindow CHAR_P", "click AREAMOVE Test_R");
		// The save calls run before Restart, and the values asserted after it come back through
		// them.
		SD.SAVE_RPOINTD();
		SD.LVSAVE();
		SD.AREA_PLACEMENT_SAVE();
		SD.CCOUNTER_SAVE(2);
		g.Restart();
		Assert.False(SD.syokaiflg);
		Assert.Equal(2, SD.ACT_COUNT);
		Assert.Equal(7, SD.RPOINT_D);
		Assert.Equal("Lv3", g.Text("EsaLv2"));
		Assert.Equal(1, SD.AreaNO_GL);
		Assert.Equal(Shown, g.Scale("Field2"));
		Assert.Equal(12.5f, SD.PointList4_GL[3].POP_TIME);
		Assert.Equal(2, SD.CL_GL[21]);
		Assert.Equal(0.4f, SD.AME_V_GL, 3);
		Assert.Equal(0.6f, SD.CHAR_S_GL, 3);
		Assert.Equal(0.4f, SD.AME_AUDIO.volume, 3);
		g.Begin();
		Assert.False(g.Active("GameStart"));
	}

	[Fact]
	public void ReviewPrompt_GoneBeforeTwelfthStart()
	{
		// ACT_COUNT starts at 10, and after 1900 frames no ReviewIcon may exist.
		Game g = new Game("ACT_COUNT", "10").Begin();
		g.Run("frames 1900");
		Assert.Null(GameObject.Find("ReviewIcon"));
	}
}
