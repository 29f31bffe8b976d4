/*
 * Plays the game through xunit facts, one job per fact. Each fact builds a Game on a new save
 * folder, with any prefs it passes saved first. It drives the game with typed commands: clicks
 * that name an object and a method, taps at screen points, frame counts, pause and resume. It then
 * asserts on SD's statics, PlayerPrefs, texts and scales found by path, and on what the run
 * printed. Restart keeps the save folder and starts over, so the facts that call it check what the
 * save carries into the next run. Facts never run in parallel, because they share SD's statics and
 * the engine's one scene.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One test a job, played through the example's scenes with typed commands.
public class JobTests
{
	/// <summary>
	/// Scale (1, 1) marks a shown panel and (0, 0) a hidden one; a zero scale also keeps an object
	/// out of Physics2D hits.
	/// </summary>
	static readonly Vector2 Shown = new Vector2(1, 1), Hidden = new Vector2(0, 0);

	[Fact]
	public void Start_LoadsTitle_ReadsSave_ShowsVersion_PaysTimeAway()
	{
		// The time of the last exit, tkey, is saved one hour back in DateTime.ToBinary form, so
		// the start pays for an hour away.
		Game g = new Game("rpoint", "123", "tkey", DateTime.Now.AddHours(-1).ToBinary().ToString());
		// GameObject.Find only returns active objects, so null means the loading object is gone or
		// inactive once the scene is built.
		Assert.Null(GameObject.Find("LoadingOBJ"));
		Assert.Equal("123", g.Text("rpoint"));
		g.Run("frames 1");
		Assert.Equal("現在のVER：1.0.0\n最新のVER：ver2.0.0", g.Text("VerGetStr"));
		Assert.Equal("放置ボーナス：雨のかけらを60個獲得しました。", g.Text("hBonus"));
		g.Run("frames 150");
		// The 60 fragments of the away bonus are added to the saved 123 over these frames: 123 +
		// 60 = 183.
		Assert.Equal(183, SD.rpoint);
		PlayerPrefs.SetString("tkey", DateTime.Now.AddYears(-1).ToBinary().ToString());
		g.Restart();
		// A year away pays 720 while an hour paid 60, so the bonus does not grow with the whole
		// time away.
		Assert.Equal("放置ボーナス：雨のかけらを720個獲得しました。", g.Text("hBonus"));
	}

	[Fact]
	public void StartButton_StartsGame_FirstRunWindowShowsAndCloses()
	{
		Game g = new Game();
		Assert.True(SD.syokaiflg);
		g.Begin();
		Assert.False(g.Active("StartText"));
		Assert.True(g.Active("GameStart") && g.Active("Guard"));
		g.Run("click GameStart Close");
		Assert.False(g.Active("GameStart") || g.Active("Guard"));
	}

	[Fact]
	public void AreaMove_RightWhenUnlocked_LeftBack_LockedMessage()
	{
		Game g = new Game().Begin();
		// Area 2 refuses the move while its level, AREA_LV_LIST_GL[1], is still 0.
		Assert.Contains("エリア2は解放されていません。", g.Screen("click AREAMOVE Test_R"));
		SD.AREA_LV_LIST_GL[1] = 1;
		g.Run("click AREAMOVE Test_R");
		Assert.Equal(1, SD.AreaNO_GL);
		Assert.Equal(Hidden, g.Scale("Field1"));
		Assert.Equal(Shown, g.Scale("Field2"));
		Assert.True(g.Active("Field2/Hamon") && !g.Active("Field1/Hamon"));
		Assert.Equal("1", PlayerPrefs.GetString("AreaNO_GL", null));
		g.Run("click AREAMOVE Test_L");
		Assert.Equal(0, SD.AreaNO_GL);
		Assert.Equal(Shown, g.Scale("Field1"));
	}

	[Fact]
	public void BaitMenu_OpensAndCloses_IntroOnFirstOpenOnly()
	{
		Game g = new Game().Begin();
		g.Run("click SCOpenBTN SCOpen", "frames 30");
		Assert.Equal(Shown, g.Scale("ESAGROUP"));
		Assert.True(g.Active("EsaMenuStart"));
		g.Run("click EsaMenuStart ResultEsaMenuStartWindowClose", "click SCCloseBTN SCClose", "frames 30");
		Assert.Equal(Hidden, g.Scale("ESAGROUP"));
		Assert.Equal(Shown, g.Scale("SCOpenBTN"));
		g.Restart();
		// The save folder keeps the first-open state, so the bait menu's intro window stays closed
		// on the second run.
		g.Begin().Run("click SCOpenBTN SCOpen", "frames 30");
		Assert.Equal(Shown, g.Scale("ESAGROUP"));
		Assert.False(g.Active("EsaMenuStart"));
	}

	[Fact]
	public void Bait_ChosenAndPlaced_MessagesForNoBaitBaitAndCreature()
	{
		Game g = new Game().Begin();
		g.Run("click Esa1 EsaClick");
		Assert.False(g.Active("Field1/Circle"));
		g.Run("click Esa0 EsaClick");
		Assert.True(g.Active("Field1/Circle"));
		Assert.Equal("えさを配置する場所を選んでください", g.Text("Tyuuigaki"));
		g.Run("click Field1/Circle/C1 CircleEsaSet");
		Assert.Equal(1, SD.PointList1_GL[0].POP_FLG);
		// The bait count starts at 5; placing one leaves 4.
		Assert.Equal("4", g.Text("ItemValue0"));
		Assert.True(g.Active("Field1/Point/P1/Esa"));
		// A second bait at the same point, or one at a point with a creature (POP_FLG 2), is
		// refused and nothing is taken, so the count stays 4.
		Assert.Contains("既にエサが配置されています。", g.Screen("click Field1/Circle/C1 CircleEsaSet"));
		SD.PointList1_GL[1].POP_FLG = 2;
		Assert.Contains("既にいきものが出現しています。", g.Screen("click Field1/Circle/C2 CircleEsaSet"));
		Assert.Equal(4, SD.EsaList_GL[0]);
		SD.EsaList_GL[0] = 0;
		Assert.Contains("エサの個数が不足しています。", g.Screen("click Field1/Circle/C3 CircleEsaSet"));
		g.Run("click EsaClose EsaClickClose");
		Assert.False(g.Active("Field1/Circle") || g.Active("Tyuuigaki"));
	}

	[Fact]
	public void Creature_AppearsWhenCountdownEnds_BaitAndCreatureComeBackNextStart()
	{
		Game g = new Game().Begin();
		g.Run("click Esa0 EsaClick", "click Field1/Circle/C1 CircleEsaSet", "click Field1/Circle/C2 CircleEsaSet", "click EsaClose EsaClickClose");
		g.Run("frames 1");
		// The countdown text shows whole seconds left.
		Assert.Equal("59", g.Text("Field1/Point/P1/Esa/Time"));
		// The countdown is cut to half a second, so the 40 frames after it let the creature
		// appear.
		SD.PointList1_GL[0].POP_TIME = 0.5f;
		g.Run("frames 40");
		Assert.Equal(2, SD.PointList1_GL[0].POP_FLG);
		Assert.EndsWith("_0", g.Child("char0").name);
		Assert.False(g.Active("Field1/Point/P1/Esa"));
		g.Restart();
		// Two of the 5 baits were placed, so 3 are left after the restart; the bait at P2 is
		// restored and its creature still has to come.
		Assert.Equal(3, SD.EsaList_GL[0]);
		Assert.Equal(1, SD.PointList1_GL[1].POP_FLG);
		Assert.True(g.Active("Field1/Point/P2/Esa"));
		g.Run("frames 1");
		Assert.EndsWith("_0", g.Child("char0").name);
	}

	[Fact]
	public void Taps_ShortenCountdowns_TwiceWithItem5()
	{
		Game g = new Game().Begin();
		g.Run("click Esa0 EsaClick", "click Field1/Circle/C1 CircleEsaSet", "click EsaClose EsaClickClose");
		float t = SD.PointList1_GL[0].POP_TIME;
		g.Run("tap 5 5", "frames 2");
		// The expected value takes one second off for the tap and three frames of 1/60 s for the
		// tap frame and the two frames after it.
		Assert.Equal(t - 1 - 3 / 60f, SD.PointList1_GL[0].POP_TIME, 3);
		SD.EsaList_GL[5] = 1;
		t = SD.PointList1_GL[0].POP_TIME;
		g.Run("tap 5 5");
		// With one of item 5, a tap takes two seconds off, plus the single tap frame.
		Assert.Equal(t - 2 - 1 / 60f, SD.PointList1_GL[0].POP_TIME, 3);
	}

	[Fact]
	public void CreatureTapped_LeafPays_FragmentsCountUpIntoTotal_CatchCounted()
	{
		Game g = new Game().Begin();
		g.Run("click Esa0 EsaClick", "click Field1/Circle/C1 CircleEsaSet", "click EsaClose EsaClickClose");
		SD.PointList1_GL[0].POP_TIME = 0;
		// The camera maps screen points to world points one to one, so the tap lands at world
		// point (240, 300).
		g.Run("frames 1", "tap 240 300", "frames 1");
		GameObject leaf = g.Child("LEAF0");
		Assert.Equal(0, g.Find("char0").transform.childCount);
		GetBtnScript get = leaf.GetComponent<GetBtnScript>();
		Assert.StartsWith("いきもの1", g.Text(leaf.name + "/LeafImg/charnametext"));
		g.Run("click " + leaf.name + " getchar", "frames 200");
		// What a catch pays depends on the creature's element, charelem: 0 pays 10, 1 pays 21 and
		// 2 pays 52.
		int pay = new[] { 10, 21, 52 }[get.charelem];
		Assert.Equal(pay, SD.rpoint);
		Assert.Equal(pay, SD.rpoint_all);
		// Each element has its own catch-count array, and the first creature of that element is
		// counted once.
		Assert.Equal(1, new[] { SD.CN_GL, SD.CR_GL, SD.CL_GL }[get.charelem][0]);
		Assert.Equal(1, SD.c_all);
		Assert.Equal(0, SD.PointList1_GL[0].POP_FLG);
		Assert.Equal(pay.ToString(), g.Text("rpoint"));
	}

	[Fact]
	public void Lights_Appear_PayWhenTapped_VanishAfterTheirTime()
	{
		Game g = new Game().Begin();
		// These frames give the first light time to appear.
		g.Run("frames 4300");
		GameObject h = g.Child("hikari0");
		Vector2 p = h.transform.position;
		Assert.InRange(p.x, SD.Min_X, SD.Max_X);
		// The tap is at the light's own position, which maps unchanged through the camera.
		g.Run("tap " + p.x + " " + p.y, "frames 1");
		Assert.Equal(1, SD.AllShine);
		// The payment for a light may still be counting up from rpointbuff into rpoint, so the sum
		// of the two is checked.
		Assert.InRange(SD.rpointbuff + SD.rpoint, 3, 10);
		// The next light comes within RandomPopTime seconds; an earlier one may have gone again.
		for (int i = 0; i < SD.RandomPopTime && g.Find("hikari0").transform.childCount == 0; i++) g.Run("frames 60");
		string name = g.Child("hikari0").name;
		// The light's time in seconds, as frames at 60 per second, plus two frames so that the
		// end-of-frame removal has run.
		g.Run("frames " + (int)(SD.HD_TIME * 60 + 2));
		Assert.Null(GameObject.Find(name));
	}

	[Fact]
	public void Buying_BaitsByOneAndTen_ItemsWithCrystals_ShortFundsAndOwned()
	{
		Game g = new Game().Begin();
		SD.rpoint = 400;
		g.Run("click Buy0 BuyItem");
		// One bait costs 30: 400 − 30 = 370.
		Assert.Equal(370, SD.rpoint);
		Assert.Equal("6", g.Text("EsaCount0"));
		g.Run("click Husen1 HusenClick");
		// The balloon button switches the purchase to ten baits for 300.
		Assert.Equal("300", g.Text("EsaValue0"));
		g.Run("click Buy0 BuyItem");
		Assert.Equal(70, SD.rpoint);
		// 370 − 300 = 70 fragments, and 6 + 10 = 16 baits, saved as the first entry of a comma
		// list.
		Assert.Equal(16, SD.EsaList_GL[0]);
		Assert.Equal("16", PlayerPrefs.GetString("EsaList_GL", null).Split(',')[0]);
		SD.rpoint = 10;
		Assert.Contains("雨のかけらが不足しています。", g.Screen("click Buy0 BuyItem"));
		SD.RPOINT_D = 400;
		g.Run("click MBTN_5 Clicks", "click Buy3 BuyItem", "click Buy4 BuyItem");
		// Items 3 and 4 are bought with crystals; item 4 can only be owned once, and 50 of the 400
		// crystals are left.
		Assert.Equal(10, SD.EsaList_GL[3]);
		Assert.Equal(1, SD.EsaList_GL[4]);
		Assert.Equal("50", g.Text("CR_TXT"));
		Assert.Equal("50", PlayerPrefs.GetString("RPOINT_D", null));
		Assert.Contains("既に入手済みです。", g.Screen("click Buy4 BuyItem"));
		Assert.Contains("クリスタルが不足しています。", g.Screen("click Buy5 BuyItem"));
	}

	[Fact]
	public void LevelUp_BaitsAndAreas_UnlockNoticeCloses_LimitHolds()
	{
		Game g = new Game().Begin();
		SD.rpoint = 5000;
		g.Run("click EsaLvUp0 Lvup");
		// The first bait level costs 100, the next costs 200, and the bait's wait drops to 57
		// seconds.
		Assert.Equal(4900, SD.rpoint);
		Assert.Equal("Lv1", g.Text("EsaLv0"));
		Assert.Equal("200", g.Text("EsaLvValue0"));
		Assert.Equal(57f, SD.ESA_TIMEGET(0), 3);
		g.Run("click MBTN_3 Clicks", "click AreaLvUp1 Lvup");
		// Opening area 2 costs 1000: 4900 − 1000 = 3900. The level list is saved as a comma list.
		Assert.Equal(3900, SD.rpoint);
		Assert.Equal("1,1,0,0,0", PlayerPrefs.GetString("AREA_LV_LIST_GL", null));
		Assert.True(g.Active("PopWindow") && g.Active("Guard"));
		Assert.StartsWith("エリアが解放されました。", g.Text("PopWindow/txt"));
		g.Run("click PopWindow CloseBtn");
		Assert.False(g.Active("PopWindow") || g.Active("Guard"));
		SD.AREA_LV_LIST_GL[1] = 10;
		// At level 10 the area refuses a further level and keeps the fragments.
		Assert.Contains("これ以上Lvを上げることはできません。", g.Screen("click AreaLvUp1 Lvup"));
		Assert.Equal(3900, SD.rpoint);
	}

	[Fact]
	public void Trade_ShardsForCrystals_CrystalsForFragments_ShortFunds()
	{
		Game g = new Game().Begin();
		g.Run("click MBTN_5 Clicks");
		Assert.Contains("クリスタルのかけらが不足しています。", g.Screen("click Trade Trade"));
		Assert.Contains("クリスタルが不足しています。", g.Screen("click Trade Trade2"));
		SD.rPpoint = 237;
		g.Run("click Trade Trade");
		// Ten shards make one crystal and the rest stay as shards: 237 = 23 × 10 + 7.
		Assert.Equal(23, SD.RPOINT_D);
		Assert.Equal("7", g.Text("CRP_TXT"));
		g.Restart();
		g.Begin().Run("click MBTN_5 Clicks");
		Assert.Equal(7, SD.rPpoint);
		// The shards left over survived the restart; Trade2 then takes 20 crystals for 1000
		// fragments, leaving 23 − 20 = 3.
		Assert.Contains("雨のかけら1000個を入手しました。", g.Screen("click Trade Trade2"));
		Assert.Equal(1000, SD.rpoint);
		Assert.Equal("3", g.Text("CR_TXT"));
		Assert.Equal("3", PlayerPrefs.GetString("RPOINT_D", null));
	}

	[Fact]
	public void MenuWindow_FiveTabs_RecordsAndEncyclopediaCounts()
	{
		Game g = new Game().Begin();
		SD.Egent = 3725;
		SD.rpoint_all = 99;
		SD.c_all = 4;
		SD.CN_GL[0] = 3;
		SD.CR_GL[1] = 1;
		g.Run("click MenuBTN LeftMove", "frames 30");
		Assert.Equal(680f, g.Find("PICWND").transform.position.x);
		Assert.True(SD.MenuOpenFlg && g.Active("ESA") && !g.Active("ZUKAN"));
		g.Run("click MBTN_2 Clicks");
		Assert.True(g.Active("ZUKAN") && !g.Active("ESA"));
		Assert.Equal("2/66", g.Text("Zcharcounter"));
		Assert.Equal("3", g.Text("ZN0"));
		Assert.Equal("", g.Text("ZN1"));
		g.Run("click MBTN_4 Clicks");
		// Egent is play time in seconds: 3725 = 3600 + 2 × 60 + 5.
		Assert.Equal("01 時間 02 分 05 秒 ", g.Text("kiroku_value01"));
		Assert.Equal("99 個", g.Text("kiroku_value02"));
		Assert.Equal("4 匹", g.Text("kiroku_value03"));
		// Two kinds have been caught, CN_GL[0] and CR_GL[1], as the encyclopedia's 2/66 also
		// shows.
		Assert.Equal("2 匹", g.Text("kiroku_value04"));
		g.Run("click MBTN_3 Clicks");
		Assert.True(g.Active("AREA"));
		Assert.Equal(new Vector2(1.05f, 1.1f), g.Scale("HL2"));
		g.Run("click MBTN_5 Clicks");
		Assert.True(g.Active("SHOP"));
		Assert.Equal(Hidden, g.Scale("NetWorkMes"));
		g.Run("click CloseBTN RightMove", "frames 70");
		Assert.Equal(8500f, g.Find("PICWND").transform.position.x);
		Assert.False(SD.MenuOpenFlg);
	}

	[Fact]
	public void Encyclopedia_ShowsNameAndTextOnlyOnceCaught()
	{
		Game g = new Game().Begin();
		SD.CN_GL[2] = 1;
		g.Run("click MBTN_2 Clicks", "click ZN2 ZCharTap");
		Assert.Equal("いきもの3", g.Text("ZCNAME"));
		Assert.Equal("いきもの3のせつめい", g.Text("ZCDETAIL"));
		g.Run("click ZR2 ZCharTap");
		Assert.Equal("", g.Text("ZCNAME") + g.Text("ZCDETAIL"));
	}

	[Fact]
	public void Settings_VolumesAndSizeInBounds_Saved_Tabs_WeekdayMusic()
	{
		// The saved day choice is the weekday after today.
		Game g = new Game("SELECT_DAY", ((int)DateTime.Now.DayOfWeek + 1) % 7 + "").Begin();
		g.Run("click SettingBTN SettingOpen");
		Assert.True(g.Active("SettingWindow") && g.Active("Guard") && !g.Active("SetTab"));
		Assert.Equal("0.5", g.Text("BGMVALUE"));
		// Seven presses each push the values against their bounds: music 1.0, sounds 0.0, size
		// 1.2, rain 1.0.
		for (int i = 0; i < 7; i++) g.Run("click SettingWindow BGM_P", "click SettingWindow SE_M", "click SettingWindow CHAR_P", "click SettingWindow AME_P");
		Assert.Equal("1.0 0.0 1.2 1.0", g.Text("BGMVALUE") + " " + g.Text("SEVALUE") + " " + g.Text("SIZEVALUE") + " " + g.Text("AMEVALUE"));
		Assert.Equal(1f, SD.BGMA[0].volume);
		Assert.Equal(0f, SD.PopAudio.volume);
		Assert.Equal(1f, SD.AME_AUDIO.volume);
		Assert.Equal("0", PlayerPrefs.GetString("SE_V_GL", null));
		g.Run("click SettingWindow TAB2Tap");
		Assert.Equal(Shown, g.Scale("TAB2GROUP"));
		Assert.Equal(SD.YOUBI_NAME[SD.DAYS], g.Text("T2TEXT_V"));
		Assert.Contains("既に再生中です。", g.Screen("click SettingWindow BGMPLAY"));
		// Moves to the next day, or to the previous one from the last index 6, so the tune changes
		// and the old one stops.
		g.Run("click SettingWindow " + (SD.DAYS < 6 ? "ChangeBGM_P" : "ChangeBGM_M"), "click SettingWindow BGMPLAY", "frames 1");
		Assert.NotEqual(SD.DAYS, SD.NOW_BGMNO);
		Assert.Null(GameObject.Find("Audio/bgm" + SD.DAYS));
		Assert.True(GameObject.Find("Audio/bgm" + SD.NOW_BGMNO).GetComponent<AudioSource>().isPlaying);
		g.Run("click SettingWindow SettingClose");
		Assert.False(g.Active("SettingWindow") || g.Active("Guard"));
	}

	[Fact]
	public void RewardMovie_IconsOnTimers_Window_Play_RewardForEachKind_Close()
	{
		Game g = new Game().Begin();
		Assert.Equal(Hidden, g.Scale("MovieIcon"));
		// After these frames the first movie icon is shown.
		g.Run("frames 1830");
		Assert.Equal(Shown, g.Scale("MovieIcon"));
		g.Run("click MovieIcon MovieBtn", "click PLAYBACKWINDOW PlayBackClose");
		Assert.False(g.Active("PLAYBACKWINDOW") || g.Active("Guard"));
		Assert.Equal(Hidden, g.Scale("MovieIcon"));
		g.Run("click MovieIcon MovieBtn", "click PLAYBACKWINDOW MoviePlayStart");
		Assert.True(g.Active("RewardWindow") && !g.Active("PLAYBACKWINDOW"));
		g.Run("click RewardWindow CloseRewardBtn", "frames 61");
		// The first movie gives shards, 50 to 120 of them.
		Assert.InRange(SD.rPpoint, 50, 120);
		Assert.False(g.Active("RewardWindow"));
		g.Run("frames 1830");
		Assert.Equal(Shown, g.Scale("MovieIcon2"));
		SD.CN_GL[0] = 1;
		SD.AREA_LV_LIST_GL[2] = 1;
		g.Run("click MovieIcon2 MovieBtn");
		// With a creature caught and area 3 open, the second movie offers 250 fragments.
		Assert.Equal("雨のかけらが250個手に入ります。", g.Text("PLAYBACKWINDOW/detail2/tudu"));
		g.Run("click PLAYBACKWINDOW MoviePlayStart", "click RewardWindow CloseRewardBtn");
		Assert.Equal(250, SD.rpointbuff + SD.rpoint);
	}

	[Fact]
	public void ItemStore_OpensByConfig_ClosingLeavesAdFreeUnpaid_ShopTakesCrystals_KeyKept()
	{
		Game g = new Game().Begin();
		Assert.Equal(AppC.GetInquiryKey(), SD.ITEM_KEY);
		Assert.Equal(SD.ITEM_KEY, PlayerPrefs.GetString("ITEM_KEY", null));
		g.Run("click MBTN_5 Clicks");
		// Serves "0" as the store config, which the Game constructor writes, so the store opens.
		Assert.Contains("AppC: item store opened", g.Run("click ShopOpen shopopen", "frames 1"));
		Assert.True(g.Active("AFTER_SHOP_WINDOW") && g.Active("Guard"));
		g.Run("click AFTER_SHOP_WINDOW CloseWindow");
		Assert.False(g.Active("AFTER_SHOP_WINDOW") || g.Active("Guard"));
		Assert.Equal(0, SD.ERRORFLG);
		Assert.Equal("0", g.Text("ESA_ITEMD/Count"));
		File.WriteAllText(Path.Combine(Game.ServerDir, "conf.txt"), "1");
		Assert.Contains("通信に失敗しました。", g.Screen("click ShopOpen shopopen", "frames 1"));
		Assert.False(g.Active("AFTER_SHOP_WINDOW"));
		// Items waiting in the store for G_ID are moved into crystals when the shop tab opens,
		// which leaves the store count at 0.
		AppC.ItemStore.AddItemCount(SD.G_ID, 30);
		g.Run("click MBTN_5 Clicks");
		Assert.Equal(30, SD.RPOINT_D);
		Assert.Equal(0, AppC.ItemStore.GetItemCount(SD.G_ID));
	}

	[Fact]
	public void TestGrantButtons_AddStoreCrystals_AdFree_Fragments()
	{
		Game g = new Game().Begin();
		// The shop tab is opened again at the end so that its counts are read anew.
		g.Run("click MBTN_5 Clicks", "click TS AddR", "click TS AddDK", "click TS Addrain", "click MBTN_5 Clicks");
		Assert.Equal(1000, SD.RPOINT_D);
		Assert.Equal(1, SD.ERRORFLG);
		Assert.Equal("1", g.Text("ESA_ITEMD/Count"));
		Assert.Equal(5000000, SD.rpoint);
		Assert.Equal(1050000, SD.EsaList_GL[3]);
	}

	[Fact]
	public void PauseResume_PaysTimeAway_PlayTimeSaved()
	{
		Game g = new Game().Begin();
		// Resuming right after the start pays nothing.
		Assert.DoesNotContain("放置ボーナス", g.Screen("resume"));
		g.Run("frames 310", "pause");
		Assert.True(SD.Egent >= 5);
		Assert.Equal(SD.Egent.ToString(), PlayerPrefs.GetString("Egent", null));
		Assert.NotNull(PlayerPrefs.GetString("tkey", null));
		SD.OUT_T -= 600;
		// Moving the exit time 600 s back pays 10 fragments into rpointbuff, the rate that 3600 s
		// and 60 showed at the start.
		Assert.Contains("放置ボーナス：雨のかけらを10個獲得しました。", g.Screen("resume"));
		Assert.Equal(10, SD.rpointbuff);
	}

	[Fact]
	public void ReviewPrompt_StaysFrom12thStart_RewardOnce()
	{
		// ACT_COUNT is saved as 11, so this run is the 12th start, when the review prompt shows.
		Game g = new Game("ACT_COUNT", "11").Begin();
		g.Run("frames 1900", "click ReviewIcon Clicks");
		Assert.True(g.Active("ReviewWindow"));
		g.Run("click ReviewWindow ReviewAct");
		Assert.Equal(50, SD.EsaList_GL[3]);
		Assert.True(g.Active("RevieGetWindow"));
		// The store page opens 61 frames after the review action.
		Assert.Contains("OpenURL: " + SD.REVIEW_URL, g.Run("frames 61"));
		Assert.False(g.Active("ReviewWindow") || g.Active("Guard"));
		g.Run("click RevieGetWindow ResultWindowClose", "click ReviewIcon Clicks");
		Assert.False(g.Active("RevieGetWindow") || g.Active("ReviewWindow"));
		Assert.Equal("1", PlayerPrefs.GetString("ACT_FLG", null));
	}

	[Fact]
	public void ReservationCode_WrongAndEmptyRefused()
	{
		Game g = new Game().Begin();
		g.Run("click CodeIcon YW_Open");
		Assert.True(g.Active("CodeWindow"));
		foreach (string code in new[] { "ABC123", "" })
		{
			// The code is written straight into the input's text before each submit.
			g.Find("CodeInput/Text").GetComponent<UnityEngine.UI.Text>().text = code;
			Assert.Contains("コードに誤りがあります。", g.Screen("click CodeWindow SubmitFunc"));
		}
		Assert.Equal(0, SD.CF);
		Assert.Equal(0, SD.EsaList_GL[3]);
		g.Run("click CodeWindow Close");
		Assert.False(g.Active("CodeWindow") || g.Active("Guard"));
	}

	[Fact]
	public void Inquiry_NewGameWindow_StoreLinks()
	{
		Game g = new Game().Begin();
		g.Run("click SettingBTN SettingOpen");
		string mail = "OpenURL: mailto:support@example.com?subject=" + Uri.EscapeDataString("件名") + "&body=";
		Assert.Equal(mail + Uri.EscapeDataString("※問い合わせ番号(必須):" + SD.ITEM_KEY + "\n--この下に本文を記載してください--") + Environment.NewLine, g.Run("click SettingWindow inq_func"));
		SD.ITEM_KEY = string.Empty;
		// With no inquiry key the mail body is left empty.
		Assert.Equal(mail + Environment.NewLine, g.Run("click SettingWindow inq_func"));
		g.Run("click SettingWindow SHIN");
		Assert.NotNull(GameObject.Find("ALLPANEL/NEWGAME_WND"));
		g.Run("click NEWGAME_WND/CloseBTN WNDCLOSE", "frames 1");
		Assert.Null(GameObject.Find("NEWGAME_WND"));
		string store = "OpenURL: " + SD.TAPWORLD_URL + Environment.NewLine;
		// Both buttons open the same store address.
		Assert.Equal(store + store, g.Run("click SettingWindow STORE_GO", "click SettingWindow TapWorld"));
	}

	[Fact]
	public void Share_WithScreenshot()
	{
		Game g = new Game().Begin();
		string shot = Path.Combine(g.SaveDir, "sc999.jpg");
		// The share waits: nothing is shared in the first 60 frames, and the screenshot path comes
		// within the next 40.
		Assert.DoesNotContain("Share: ", g.Run("click TwitterBTN TwitterClicks", "frames 60"));
		string o = g.Run("frames 40");
		Assert.Contains("Share: ", o);
		Assert.EndsWith(SD.AppURL + " " + shot + Environment.NewLine, o);
		Assert.True(File.Exists(shot));
	}

	[Fact]
	public void RankingPost_ReachesTheServer()
	{
		Game g = new Game().Begin();
		Assert.Contains("POST http://example/apk/ex.php PID=P201610202123", g.Run("click RankBTN RANK_UPDATE", "frames 2"));
	}

	[Fact]
	public void Exit_CancelThenOkQuits()
	{
		Game g = new Game().Begin();
		g.Run("click ExitBTN SetActiveOK");
		Assert.True(g.Active("ExitWindow") && g.Active("Guard"));
		g.Run("click ExitWindow NG");
		Assert.False(g.Active("ExitWindow") || g.Active("Guard"));
		// OK sets ENDFLG, but Application.Quit only comes after 30 more frames, within the 20
		// after them.
		Assert.DoesNotContain("Quit", g.Run("click ExitBTN SetActiveOK", "click ExitWindow OK", "frames 30"));
		Assert.True(SD.ENDFLG);
		Assert.Contains("Application.Quit", g.Run("frames 20"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Effects_MessagesRiseAndVanish_TextsFade_ShineEnds_Ripple_CloseButtons_Sounds()
	{
		Game g = new Game().Begin();
		Assert.Equal(0.2f, g.Find("Field1/Hamon").GetComponent<Animator>().speed);
		Assert.True(SD.BGMA[0].isPlaying);
		SD.FOBJ.MessagePop("mes");
		GameObject m = g.Child("EFGROUP");
		float y = m.transform.position.y;
		g.Run("frames 10");
		Assert.True(m.transform.position.y > y);
		g.Run("frames 40");
		// The message object under EFGROUP rises and is removed within 50 frames.
		Assert.Null(GameObject.Find("EFGROUP/" + m.name));
		g.Run("click Esa0 EsaClick", "click Field1/Circle/C1 CircleEsaSet", "click EsaClose EsaClickClose");
		SD.PointList1_GL[0].POP_TIME = 0;
		g.Run("frames 2");
		Assert.True(SD.PopAudio.isPlaying);
		// A Shine effect is added as the last child of Canvas when the creature appears, and it is
		// gone after 100 frames.
		Assert.StartsWith("Shine", g.Find("Canvas").transform.GetChild(g.Find("Canvas").transform.childCount - 1).name);
		Assert.Equal(Shown, g.Scale("Batsu0"));
		g.Run("frames 100");
		Assert.Equal(Hidden, g.Scale("Batsu0"));
		Assert.DoesNotContain("Shine", g.Run("tree"));
		Assert.True(g.Active("hBonus") && g.Active("VerGetStr"));
		g.Run("frames 350");
		// The start texts fade out and are removed 60 frames later.
		Assert.True(g.Find("VerGetStr").GetComponent<CanvasGroup>().alpha < 1);
		g.Run("frames 60");
		Assert.Null(GameObject.Find("hBonus"));
		Assert.Null(GameObject.Find("VerGetStr"));
	}
}
