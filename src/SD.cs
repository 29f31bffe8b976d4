/*
 * Keeps the game's state in static fields: values saved between runs, values used only while
 * running, and the scene objects and prefabs that GameSetScript stores at start. Saving and
 * loading go by field name and reflection, turning each field into text in PlayerPrefs and back.
 * The display methods copy these values into the cached texts and objects, and the rule methods
 * derive wait times, prices, bonuses and counts from the constant tables.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// ゲーム全体のデータ。保存する値とそのセーブ・ロード、画面の更新、ルール、固定データ。
/// シーンの部品とプレハブは開始時に GameSetScript が入れる。
/// </summary>
public static class SD
{
	//***保存する値***
	public static int rpoint;                  //雨のかけら
	public static int rpointbuff;              //カウントアップ待ちの雨のかけら
	public static int rpoint_all;              //これまでの雨のかけら
	public static int rPpoint;                 //クリスタルのかけら
	public static int RPOINT_D;                //クリスタル
	public static int Egent;                   //プレイ秒数
	public static int c_all;                   //捕まえた数
	public static int AllShine;                //ひかりを取った数
	//0-2 えさ、3 プレミアムえさ、4 報酬2倍、5 タップ2倍、6 設定の2ページ目
	public static List<int> EsaList_GL = new List<int> { 5, 0, 0, 0, 0, 0, 0 };
	/// <summary>
	/// Four entries, one for each ESA_TIME and ESALV_KAKAKU entry.
	/// </summary>
	public static List<int> ESA_LV_LIST_GL = new List<int> { 0, 0, 0, 0 };
	//エリア0は最初から開いている。0のエリアは未解放
	public static List<int> AREA_LV_LIST_GL = new List<int> { 1, 0, 0, 0, 0 };
	/// <summary>
	/// 22 zeros each, one per character index.
	/// </summary>
	public static List<int> CN_GL = Zeros(), CR_GL = Zeros(), CL_GL = Zeros();    //いきもの別の捕まえた数 N,R,L
	/// <summary>
	/// Five lists of five spots, one list per area; PointList(area) picks among them by index.
	/// </summary>
	public static List<POINT_CLASS> PointList1_GL = Points(0), PointList2_GL = Points(1), PointList3_GL = Points(2), PointList4_GL = Points(3), PointList5_GL = Points(4);
	/// <summary>
	/// Index 0 to 4 into FIELD_LIST_GL, LEAF_LIST and PointList.
	/// </summary>
	public static int AreaNO_GL;
	public static int ERRORFLG;                //1 で広告なし
	public static int EsaMenu;                 //えさメニューの説明を見たら 1
	public static int ACT_FLG;                 //レビューしたら 1
	public static int ACT_COUNT;               //起動回数
	public static int CF;                      //予約コードを使ったら 1
	public static int SELECT_DAY;              //設定で選んだ曜日
	public static string ITEM_KEY = string.Empty;
	public static float BGM_V_GL = 0.5f, SE_V_GL = 0.5f, AME_V_GL = 0.5f;
	public static float CHAR_S_GL = 0.5f;      //いきものの大きさ。0.5 で元のまま
	public static bool syokaiflg;              //セーブがない初回起動

	//***動いている間の値***
	public static bool StartFlg, ENDFLG, MenuOpenFlg, PopActFlg, CIRCLE_FLG_GL, CIRCLE_WINDOW_FLG_GL, AppCInitialized;
	public static int SETUPOKFLG, MOVIE_ELEM, ESA_NO_GL, Z_ZUKANCOUNTER, NOW_BGMNO;
	public static int Husen_GL = 1;            //えさを買う個数 1 か 10
	public static int WEATHER;                 //天気 0-3
	public static int DAYS;                    //今日の曜日
	public static long OUT_T, BACK_T;
	public static string ZCNAME_GL, ZCDETAIL_GL;

	//***シーンの部品とプレハブ(開始時に入る)***
	public static FieldOBJScript FOBJ;
	/// <summary>
	/// These are null until GameSetScript.Awake fills them, so the display methods must not run
	/// earlier.
	/// </summary>
	public static GameObject Guard_GL, PICGuard, MenuAnimCache, CanvasGO_GL, TyuuigakiGO_GL, GameStart_GL, EsaMenuStart, PopWindow_GL, RewardWindow_GL, MovieWindow_GL, MovieIcon_GL, MovieIcon_GL2, AFTER_SHOP_WINDOW, SettingWindow, SetTabGO, ExitWindow, CodeWindow, ReviewWindow, RevieGetWindow;
	public static List<GameObject> FIELD_LIST_GL, HamonGO_GL, SuitekiGO_GL, FX_SPLIT_LIST, LEAF_LIST, HighLGO_GL, RMArrayGo_GL, HusenGo;
	public static List<Transform> BatsuBTN_TR;
	public static Text RainText, CR_TXT_GL, CRP_TXT_GL, ZCNAME_LABEL_GL, ZCDETAIL_LABEL_GL;
	public static List<Text> EsaCountTextList_GL, ItemValueTXT_GL, ESA_VALUE_TEXT_GL, ESALV_TEXT_GL, ESALV_VALUE_TEXT_GL, AREALV_TEXT_GL, AREALV_VALUE_TEXT_GL;
	public static List<Text> ZCOUNTER_TEXT_LISTN_GL, ZCOUNTER_TEXT_LISTR_GL, ZCOUNTER_TEXT_LISTL_GL;
	public static List<ClipPlayScript> ClipList;
	public static AudioSource PopAudio, BuyAudio, AmenokakeraAudio, AME_AUDIO;
	public static List<AudioSource> BGMA, SE_AUDIO;
	public static GameObject PopMessageText_GL, RPOINT_POPMES, RPOINT_POPMES2, GetEffect_GL, LVUPEFFECT_GL, EF_GO_GL, ShineGo, ShineGoL, WGO_GL, HIKARI, NEWGAME_WND;

	//***固定データ***
	public const int MAX_AREA_C_GL = 5, AreaCount_GL = 5, MenuBTNCount_GL = 5;
	/// <summary>
	/// 22 characters times three rarities, N, R and L, gives 66, the most ZukanCounterGet can
	/// return.
	/// </summary>
	public const int CharCounterRead_GL = 22, Z_ZUKANMAX_COUNTER = 66;
	public const int OneShotC = 3;             //ClipList の 0-2 が取ったときの音
	public static int[] ESA_KAKAKU = { 30, 100, 300 };              //えさの値段(雨のかけら)
	static float[] ESA_TIME = { 60f, 45f, 30f, 20f };               //えさを置いてからの秒数
	/// <summary>
	/// Example: ESA 1 at Lv 2 costs 300 * (2 + 1) = 900 for its next level.
	/// </summary>
	static int[] ESALV_KAKAKU = { 100, 300, 600, 1000 };            //えさLvアップの値段 x (Lv+1)
	static int[] AREALV_KAKAKU = { 500, 1000, 3000, 6000, 10000 };  //エリアLvアップの値段 x (Lv+1)
	public static int[] ESALVUP_LIMIT = { 10, 10, 10, 10 };
	public static int[] AREALVUP_LIMIT = { 10, 10, 10, 10, 10 };
	/// <summary>
	/// 43200 seconds is 720 minutes, so the bonus tops out at 720.
	/// </summary>
	const long HOUTI_MAX = 43200;                                   //放置ボーナスは12時間まで
	public static float HD_TIME = 40f;                              //ひかりが消えるまでの秒数
	public static int HikariGetC_GL = 10;                           //ひかりで得る最大数
	public static int RandomPopTime = 60;                           //ひかりが出る最大の間隔
	public static float Min_X = 200f, Max_X = 1080f, Min_Y = 150f, Max_Y = 450f;
	public static float MovieStartTime = 30f, MovieStartTime2 = 60f, MovieTime = 180f, MovieTime2 = 300f;
	public static List<CHAR_CLASS> CharList_GL = Chars(""), CharListR_GL = Chars("R"), CharListL_GL = Chars("L");
	/// <summary>
	/// Must stay after the CharList fields: static initializers run in textual order, and Details
	/// reads those lists.
	/// </summary>
	public static List<string> CharDetailListN_GL = Details(CharList_GL), CharDetailListR_GL = Details(CharListR_GL), CharDetailListL_GL = Details(CharListL_GL);
	//エリア別に出るいきもの
	public static List<int> A_CHARNO_LIST1 = new List<int> { 0, 1, 2 };
	/// <summary>
	/// Range(0, 13) gives indices 0 to 12.
	/// </summary>
	public static List<int> A_CHARNO_LIST2 = Enumerable.Range(0, 13).ToList();
	public static List<int> A_CHARNO_LIST3 = Enumerable.Range(0, 18).ToList();
	public static List<int> A_CHARNO_LIST4 = new List<int> { 7, 17, 18, 19, 20 };
	public static List<int> A_CHARNO_LIST5 = new List<int> { 4, 5, 6, 14, 20, 21 };
	public static string[] YOUBI_NAME = { "日曜日", "月曜日", "火曜日", "水曜日", "木曜日", "金曜日", "土曜日" };
	public static string G_ID = "crystal", G_ID_DK = "adfree";      //ストアのアイテム
	public static string NOW_VER = "1.0.0";
	public static string CODES = null;                              //予約コードは配っていない
	public static string AppURL = "https://example.com/app", REVIEW_URL = "https://example.com/review", TAPWORLD_URL = "https://example.com/store", MailAddress = "support@example.com";
	//ゲームサーバー。環境変数 GAME_SERVER で変えられる
	public static string VGURL = Server("ver.txt"), ConfURL = Server("conf.txt");

	//***セーブ: 関数ごとに保存する値の名前***
	static readonly string[] FLGMENT = { "rpoint", "rpointbuff", "rpoint_all", "rPpoint", "Egent", "c_all", "AllShine" };
	/// <summary>
	/// The Save wrappers below write these groups, and LOAD reads all of them back.
	/// </summary>
	static readonly string[] FLAGS = { "EsaList_GL", "ERRORFLG", "EsaMenu", "ACT_FLG", "ACT_COUNT", "CF" };
	static readonly string[] LV = { "ESA_LV_LIST_GL", "AREA_LV_LIST_GL" };
	static readonly string[] AUDIO = { "BGM_V_GL", "SE_V_GL", "AME_V_GL", "CHAR_S_GL" };
	static readonly string[] PLACEMENT = { "PointList1_GL", "PointList2_GL", "PointList3_GL", "PointList4_GL", "PointList5_GL" };
	static readonly string[] COUNTER = { "CN_GL", "CR_GL", "CL_GL" };
	static readonly string[] OTHER = { "RPOINT_D", "AreaNO_GL", "ITEM_KEY" };

	/// <summary>
	/// Each wrapper writes only its own groups; several end with SAVE_FLGMENT so the FLGMENT values
	/// are written along with them.
	/// </summary>
	public static void SAVE() { Save(FLAGS); SAVE_FLGMENT(); }
	public static void SAVE_FLGMENT() { Save(FLGMENT); }
	public static void SAVE_RPOINTD() { Save("RPOINT_D", "rPpoint"); }
	public static void LVSAVE() { Save(LV); SAVE_FLGMENT(); }
	public static void BGMSESAVE() { Save(AUDIO); }
	public static void AREA_PLACEMENT_SAVE() { Save(PLACEMENT); Save("EsaList_GL"); }
	public static void AREAMOVE_SET() { Save("AreaNO_GL"); }
	public static void ITEMSTORE_KEY_SAVE() { Save("ITEM_KEY"); }

	//捕まえた数を保存。elem は増えたレア度、報酬と合計も一緒に
	public static void CCOUNTER_SAVE(int elem)
	{
		Save(COUNTER);
		SAVE_FLGMENT();
	}

	//セーブを読む。ないものは初期値のまま
	public static void LOAD()
	{
		// Only a run that has never saved lacks "rpoint", since every SAVE_FLGMENT writes it.
		syokaiflg = PlayerPrefs.GetString("rpoint", string.Empty) == string.Empty;
		SELECT_DAY = DAYS;
		foreach (string n in FLGMENT.Concat(FLAGS).Concat(LV).Concat(AUDIO).Concat(PLACEMENT).Concat(COUNTER).Concat(OTHER))
		{
			// A missing key gives null, and the field keeps its initial value.
			string s = PlayerPrefs.GetString(n, null);
			if (s != null)
			{
				// GetField(name) finds only public fields, so each saved field must stay public
				// and keep the name listed in its array.
				typeof(SD).GetField(n).SetValue(null, FromText(typeof(SD).GetField(n).FieldType, s));
			}
		}
	}

	static void Save(params string[] names)
	{
		foreach (string n in names)
		{
			object v = typeof(SD).GetField(n).GetValue(null);
			// Example: EsaList_GL {5, 0, 0, 0, 0, 0, 0} is stored as "5,0,0,0,0,0,0"; a point list
			// stores nine comma-separated values per spot, with spots split by ';'. Numbers use
			// the invariant culture, so '.' is the decimal mark on every device.
			if (v is List<int>) { PlayerPrefs.SetString(n, string.Join(",", (List<int>)v)); }
			else if (v is List<POINT_CLASS>) { PlayerPrefs.SetString(n, string.Join(";", ((List<POINT_CLASS>)v).Select(p => string.Join(",", p.EREA_NO, p.POINT_NO, F(p.POSX), F(p.POSY), p.CHAR_NO, p.CHAR_ELEM, p.POP_FLG, F(p.POP_TIME), p.ESA_ELEM)))); }
			else { PlayerPrefs.SetString(n, Convert.ToString(v, CultureInfo.InvariantCulture)); }
		}
	}

	static string F(float f) { return f.ToString(CultureInfo.InvariantCulture); }

	static object FromText(Type t, string s)
	{
		if (t == typeof(List<int>)) { return s.Split(',').Select(int.Parse).ToList(); }
		if (t == typeof(List<POINT_CLASS>))
		{
			return s.Split(';').Select(p =>
			{
				// Every value is parsed as a float and the ints are cast back, so the nine values
				// must stay in the order Save writes them.
				float[] f = p.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
				return new POINT_CLASS((int)f[0], (int)f[1], f[2], f[3], (int)f[4], (int)f[5], (int)f[6], f[7], (int)f[8]);
			}).ToList();
		}
		// Covers the int, float and string fields; for example "0.5" becomes 0.5f.
		return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
	}

	//***画面の更新***
	//えさの個数
	public static void ESA_LIST_UPDATE()
	{
		// There are four ItemValue texts, so only the first four counts show there.
		for (int i = 0; i < EsaCountTextList_GL.Count; i++) { EsaCountTextList_GL[i].text = EsaList_GL[i].ToString(); }
		for (int i = 0; i < ItemValueTXT_GL.Count; i++) { ItemValueTXT_GL[i].text = EsaList_GL[i].ToString(); }
	}

	//今のエリアのポイントに置いてあるえさ
	public static void EsaUpdate()
	{
		List<POINT_CLASS> l = PointList(AreaNO_GL);
		for (int i = 0; i < l.Count; i++)
		{
			FIELD_LIST_GL[AreaNO_GL].transform.Find("Point/P" + (i + 1) + "/Esa").gameObject.SetActive(l[i].POP_FLG == 1);
		}
	}

	//今のエリアのえさの残り秒数
	public static void TIME_VALUE_UPDATE()
	{
		List<POINT_CLASS> l = PointList(AreaNO_GL);
		for (int i = 0; i < l.Count; i++)
		{
			// Example: POP_TIME 12.7 shows as "12".
			FIELD_LIST_GL[AreaNO_GL].transform.Find("Point/P" + (i + 1) + "/Esa/Time").GetComponent<Text>().text = Mathf.FloorToInt(l[i].POP_TIME).ToString();
		}
	}

	//えさを置くサークルと注意書きを出す
	public static void CircleON()
	{
		// Only the current area's circle is shown, while CircleOFF closes all five fields'
		// circles, so one left open in another area is closed too.
		FIELD_LIST_GL[AreaNO_GL].transform.Find("Circle").gameObject.SetActive(true);
		TyuuigakiGO_GL.SetActive(true);
		CIRCLE_WINDOW_FLG_GL = true;
	}

	public static void CircleOFF()
	{
		foreach (GameObject f in FIELD_LIST_GL) { f.transform.Find("Circle").gameObject.SetActive(false); }
		TyuuigakiGO_GL.SetActive(false);
		CIRCLE_WINDOW_FLG_GL = false;
	}

	//葉っぱは今のエリアのものだけ出す
	public static void LEAF_LIST_SET()
	{
		for (int i = 0; i < LEAF_LIST.Count; i++) { LEAF_LIST[i].SetActive(i == AreaNO_GL); }
	}

	//クリスタルとクリスタルのかけら
	public static void CRTEXT_SET()
	{
		CR_TXT_GL.text = RPOINT_D.ToString();
		CRP_TXT_GL.text = rPpoint.ToString();
	}

	//えさのLvと次の値段
	public static void ESA_LV_UPDATE(int no)
	{
		ESALV_TEXT_GL[no].text = "Lv" + ESA_LV_LIST_GL[no];
		ESALV_VALUE_TEXT_GL[no].text = (ESALV_KAKAKU[no] * (ESA_LV_LIST_GL[no] + 1)).ToString();
		// Both level updates also rewrite RainText from rpoint.
		RainText.text = rpoint.ToString();
	}

	//エリアのLvと次の値段
	public static void AREA_LV_UPDATE(int no)
	{
		AREALV_TEXT_GL[no].text = "Lv" + AREA_LV_LIST_GL[no];
		AREALV_VALUE_TEXT_GL[no].text = (AREALV_KAKAKU[no] * (AREA_LV_LIST_GL[no] + 1)).ToString();
		RainText.text = rpoint.ToString();
	}

	//お知らせウィンドウ
	public static void POPWINDOW_MESSAGE(string mes)
	{
		Guard_GL.SetActive(true);
		PopWindow_GL.SetActive(true);
		PopWindow_GL.transform.Find("txt").GetComponent<Text>().text = mes;
	}

	/// <summary>
	/// Sets every source in BGMA; SE_SET covers all four SE_AUDIO sources and AME_SET only
	/// AME_AUDIO.
	/// </summary>
	public static void BGM_SET(float v) { foreach (AudioSource a in BGMA) { a.volume = v; } }
	public static void SE_SET(float v) { foreach (AudioSource a in SE_AUDIO) { a.volume = v; } }
	public static void AME_SET(float v) { AME_AUDIO.volume = v; }

	//***ルール***
	//えさを置いてからいきものが出るまでの秒数。Lv1ごとに5%短い
	public static float ESA_TIMEGET(int esano)
	{
		// Example: ESA 0 at Lv 4 gives 60 * (1 - 0.2) = 48 seconds; at Lv 10 it gives 30.
		return ESA_TIME[esano] * (1f - ESA_LV_LIST_GL[esano] * 0.05f);
	}

	//放置ボーナス: 離れていた1分ごとに雨のかけら1個。kind 0 は起動時、1 は復帰時
	public static void HOUTI_BONUS(long secs, int kind)
	{
		// The cap comes before the division and only whole minutes count: 150 seconds gives 2,
		// 100000 gives 720, and under 60 gives 0, which returns with nothing saved or shown.
		int b = (int)(Math.Min(secs, HOUTI_MAX) / 60);
		if (b < 1) { return; }
		// The bonus goes into rpointbuff, not rpoint.
		rpointbuff += b;
		SAVE_FLGMENT();
		string mes = "放置ボーナス：雨のかけらを" + b + "個獲得しました。";
		// Kind 0 writes the hBonus text at start; any other kind pops the message through FOBJ.
		if (kind == 0) { GameObject.Find("hBonus").GetComponent<Text>().text = mes; }
		else { FOBJ.MessagePop2(mes); }
	}

	//図鑑に載った数。いきものとレア度ごとに1
	public static int ZukanCounterGet()
	{
		int c = 0;
		for (int i = 0; i < CharCounterRead_GL; i++)
		{
			// Each character counts once for each rarity caught at least once, so the result runs
			// from 0 to 66.
			if (CN_GL[i] > 0) { c++; }
			if (CR_GL[i] > 0) { c++; }
			if (CL_GL[i] > 0) { c++; }
		}
		return c;
	}

	//"#RRGGBBAA" を色に
	public static Color ColorGet(string s)
	{
		float[] c = new float[4];
		// Skips the leading '#' and reads two hex digits per channel: "#FF800080" gives 1, 0.502,
		// 0, 0.502. The string needs at least nine characters.
		for (int i = 0; i < 4; i++) { c[i] = Convert.ToInt32(s.Substring(1 + i * 2, 2), 16) / 255f; }
		return new Color(c[0], c[1], c[2], c[3]);
	}

	public static List<POINT_CLASS> PointList(int area)
	{
		// area must be 0 to 4; any other value throws.
		return new List<POINT_CLASS>[] { PointList1_GL, PointList2_GL, PointList3_GL, PointList4_GL, PointList5_GL }[area];
	}

	static List<int> Zeros() { return new int[CharCounterRead_GL].ToList(); }

	static List<POINT_CLASS> Points(int area)
	{
		// Spot i of each area starts empty, with POP_FLG 0.
		return Enumerable.Range(0, 5).Select(i => new POINT_CLASS(area, i, 0f, 0f, 0, 0, 0, 0f, 0)).ToList();
	}

	//いきものの名前と説明は仮のもの
	static List<CHAR_CLASS> Chars(string rare)
	{
		// One entry for each index 0 to 21; the rarity suffix changes only the name.
		return Enumerable.Range(0, CharCounterRead_GL).Select(i => new CHAR_CLASS(i, "いきもの" + (i + 1) + rare, 10 + i * 5, 0, 0, 0.8f, null)).ToList();
	}

	static List<string> Details(List<CHAR_CLASS> l) { return l.Select(c => c.CharName + "のせつめい").ToList(); }

	static string Server(string file)
	{
		// The file name is appended directly, so a GAME_SERVER value needs its trailing slash;
		// when it is unset, the local default is used.
		return (Environment.GetEnvironmentVariable("GAME_SERVER") ?? "http://localhost:8765/") + file;
	}
}
