// The host's part of the Unity project: the scenes and prefabs, with only the objects, names,
// components and Inspector values that the scripts and the start look up. Prefabs are blank
// placeholders; there is no art.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every scene is built in code. Register gives the scene manager one builder delegate per scene
/// name, and the builders create the objects, names and component values that the scripts later
/// look up by string.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Host.Start loads the scene by this name, and Register adds the loading scene under the same
	/// constant, so the two always match.
	/// </summary>
	public const string First = "Loading";

	/// <summary>
	/// Must run before the first load: besides the two scene builders, it puts the prefabs into
	/// Resources, which GameSetScript.Awake reads by name in the title scene.
	/// </summary>
	public static void Register()
	{
		SceneManager.Add(First, () => O("LoadingOBJ").Add<LoadingOBJ>());
		SceneManager.Add("title", Title);
		Prefabs();
	}

	/// <summary>
	/// The parent is set before the position, so x and y are local to the parent; for P3 under
	/// Point, x is 240 + 200 * 2 = 640. With no parent the object stays at the root.
	/// </summary>
	static GameObject O(string name, GameObject parent = null, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform);
		g.transform.localPosition = new Vector2(x, y);
		return g;
	}

	/// <summary>
	/// Returns the object rather than the new component so that calls chain; set, when given, runs
	/// at once on the component, before the next Add.
	/// </summary>
	static GameObject Add<T>(this GameObject g, Action<T> set = null) where T : Component, new()
	{
		T c = g.AddComponent<T>();
		set?.Invoke(c);
		return g;
	}

	static GameObject Txt(this GameObject g, string text = "") { return g.Add<Text>(t => t.text = text); }

	static GameObject Off(this GameObject g) { g.SetActive(false); return g; }

	/// <summary>
	/// Unlike Off, the object stays active and only shrinks to zero scale, so name lookups that
	/// skip inactive objects still reach it.
	/// </summary>
	static GameObject Hide(this GameObject g) { g.transform.localScale = new Vector2(0, 0); return g; }

	// A list under a tab: "Scroll View/Viewport/Content".
	static GameObject Content(GameObject tab, string scroll = "Scroll View")
	{
		// Returns the innermost Content object, where list entries are parented; the scroll
		// object's name is a parameter because the ZUKAN tab uses "ScrollView".
		return O("Content", O("Viewport", O(scroll, tab))).Add<RectTransform>();
	}

	static void Title()
	{
		// FOBJ carries the game scripts together; GameSetScript fetches TimeManageScript and
		// FieldOBJScript from its own object, so those components must stay on this one.
		O("FOBJ").Add<FieldOBJScript>().Add<TimeManageScript>().Add<GameSetScript>().Add<TapScript>().Add<TextUpdate>()
			.Add<TimeSave>().Add<PopFlgManage>().Add<RandomCharInstantiate>().Add<MoviePopup>().Add<BackGrScr>();
		O("AppCCallBackOBJ").Add<AppCCallBackOBJScript>();
		O("AdfurikunMovieRewardUtility").Add<AdfurikunMovieRewardUtility>().Add<MRCallBack>();

		GameObject audio = O("Audio");
		O("SE", audio).Add<AudioSource>();
		O("PopAudio", audio).Add<AudioSource>().Add<ClipPlayOneShot>(c => c.acp = new AudioClip { name = "pop" });
		O("BuyAudio", audio).Add<AudioSource>();
		O("AmenokakeraAudio", audio).Add<AudioSource>();
		O("AME", audio).Add<AudioSource>();
		GameObject clips = O("ClipList", audio);
		// GameSetScript reads exactly c0 to c19 through "ClipList/c" + i, so the count of 20 must
		// match there.
		for (int i = 0; i < 20; i++)
		{
			int n = i;
			O("c" + i, clips).Add<ClipPlayScript>(c => { c.gname = "SE"; c.ac = new AudioClip { name = "se" + n }; });
		}

		// Five fields with five spots each; only the first is shown.
		for (int a = 0; a < 5; a++)
		{
			GameObject field = O("Field" + (a + 1));
			// Field2 to Field5 are scaled to zero rather than deactivated, so GameSetScript can
			// still find them by path; Awake then sets every field's scale again from the saved
			// area.
			if (a > 0) field.Hide();
			O("sprite", field).Add<SpriteRenderer>();
			GameObject point = O("Point", field), circle = O("Circle", field).Off();
			for (int p = 0; p < 5; p++)
			{
				int an = a, pn = p;
				// Spots are numbered P1 to P5 in their names but 0 to 4 in areano and pointno; SD
				// builds the path "Point/P" + (i + 1) to match.
				GameObject spot = O("P" + (p + 1), point, 240 + 200 * p, 300).Add<CharInstantiateScript>(c => { c.areano = an; c.pointno = pn; });
				// Esa starts off; SD.EsaUpdate shows it when the spot's POP_FLG is 1, and
				// SD.TIME_VALUE_UPDATE writes the remaining seconds into Time.
				O("Time", O("Esa", spot).Off()).Txt();
				O("C" + (p + 1), circle, 240 + 200 * p, 300).Add<CircleEsaSetScript>(c => { c.AREA_NO = an; c.CIRCLE_NO = pn; });
			}
			O("char" + a, field);
			O("hikari" + a, field);
			O("Hamon", field).Add<Animator>().Add<HamonScript>();
			O("Suiteki", field);
			O("FX", field);
		}

		GameObject cv = O("Canvas");
		O("TitleTextimg", cv).Add<Image>();
		O("StartText", cv).Txt("タップしてスタート");
		O("StartBTN", cv).Add<StartButtonScript>();
		O("hBonus", cv).Txt().Add<BonusDeleteScript>();
		O("VerGetStr", cv).Txt().Add<CanvasGroup>().Add<VerGetScript>().Add<VerStrDelete>();

		GameObject menu = O("MENUPANEL", cv).Add<CanvasGroup>(c => c.alpha = 0);
		GameObject fragment = O("FRAGMENT", menu);
		O("rImg", fragment);
		O("rpoint", fragment).Txt();
		O("CR_TXT", menu).Txt();
		O("AREAMOVE", menu).Add<AreaMoveScript>();
		O("MenuBTN", menu).Add<WindowScript>(w => w.WindowName = "PICWND");
		O("SettingBTN", menu).Add<SettingWindowOpen>();
		O("ExitBTN", menu).Add<GameExitBtnScript>();
		O("CodeIcon", menu).Add<YoyakuScript>();
		O("MovieIcon", menu).Add<MovieStart>(m => m.elem = 0).Hide();
		O("MovieIcon2", menu).Add<MovieStart>(m => m.elem = 1).Hide();
		O("ReviewIcon", menu).Add<ReviewScript>().Add<ReviewWindowScript>();
		O("TwitterBTN", menu).Add<TwitterPut>();
		O("RankBTN", menu).Add<PostIScript>();
		O("SCOpenBTN", menu).Add<MenuOpenCloseBtnScript>();
		O("SCCloseBTN", menu).Add<MenuOpenCloseBtnScript>().Hide();
		// EsaNO runs 0 to 3 to match ItemValue0 to ItemValue3; EsaClose keeps EsaClickScript's
		// default EsaNO.
		GameObject esa = O("ESAGROUP", menu).Add<CanvasGroup>(c => c.alpha = 0).Hide();
		for (int i = 0; i < 4; i++)
		{
			int n = i;
			O("ItemValue" + i, O("Esa" + i, esa).Add<EsaClickScript>(e => e.EsaNO = n)).Txt();
		}
		O("EsaClose", esa).Add<EsaClickScript>();
		O("Tyuuigaki", menu).Txt().Off();
		O("Batsu0", menu).Hide();
		O("Batsu1", menu).Hide();

		// LEAF0 to LEAF4, one per area; SD.LEAF_LIST_SET keeps only the current area's leaf
		// active.
		for (int i = 0; i < 5; i++) O("LEAF" + i, cv);
		O("EFGROUP", cv);
		O("EFGROUP2", cv);
		O("ALLPANEL", cv);

		// The menu window waits off screen.
		GameObject pic = O("PICWND", cv, 8500, 360);
		for (int i = 0; i < 5; i++)
		{
			int n = i;
			O("MBTN_" + (i + 1), pic).Add<MenuBtnClickScript>(m => m.BTNNO = n);
			O("HL" + i, pic);
		}
		O("Zcharcounter", pic).Txt();
		O("ZCNAME", pic).Txt();
		O("ZCDETAIL", pic).Txt();
		O("CloseBTN", pic).Add<WindowScript>(w => w.WindowName = "PICWND");
		// The two tabs set how many a purchase buys, 1 or 10; GameSetScript clicks Husen0 at
		// start, so 1 is chosen.
		O("Husen0", pic).Add<Image>().Add<HusenScript>(h => h.count = 1);
		O("Husen1", pic).Add<Image>().Add<HusenScript>(h => h.count = 10);
		GameObject right = O("RIGHTPANEL", pic);

		// Only the ESA tab starts active; GameSetScript stores the five tabs in SD.RMArrayGo_GL in
		// the order ESA, ZUKAN, AREA, KIROKU, SHOP.
		GameObject list = Content(O("ESA", right));
		for (int i = 0; i < 3; i++)
		{
			int n = i;
			// Prices come from SD.ESA_KAKAKU, so Buy0 to Buy2 cost 30, 100 and 300.
			GameObject buy = O("Buy" + i, list).Add<BuyScript>(b => { b.EsaNO = n; b.EsaValue = SD.ESA_KAKAKU[n]; });
			O("EsaCount" + i, buy).Txt();
			O("EsaValue" + i, buy).Txt();
		}
		for (int i = 0; i < 4; i++)
		{
			int n = i;
			GameObject up = O("EsaLvUp" + i, list).Add<ESA_LVUPScript>(e => { e.btnelem = 0; e.no = n; });
			O("EsaLv" + i, up).Txt();
			O("EsaLvValue" + i, up).Txt();
		}
		GameObject items = O("ESA_ITEMS", list);
		// EsaCount0 to EsaCount2 sit above, EsaCount3 to EsaCount5 in SHOP and EsaCount6 here;
		// TL("EsaCount", 7) needs all seven.
		O("BuyBTNS", items).Add<BuyScript>(b => { b.EsaNO = 6; b.EsaValue = 5000; });
		O("EsaCount6", items).Txt();
		O("BuyBTNHutaS", items).Add<BuyScript>().Hide();

		list = Content(O("ZUKAN", right).Off(), "ScrollView");
		for (int c = 0; c < 3; c++)
		{
			for (int i = 0; i < SD.CharCounterRead_GL; i++)
			{
				int cn = c, zn = i;
				// "NRL"[c] picks one letter per rarity, so names run ZN0 to ZN21, then the ZR and
				// ZL sets; GameSetScript reads them with TL("ZN", 22) and its two siblings.
				O("Z" + "NRL"[c] + i, list).Txt().Add<ZukanCharTapScript>(z => { z.CNO = cn; z.ZNO = zn; });
			}
		}

		list = Content(O("AREA", right).Off());
		for (int i = 0; i < 5; i++)
		{
			int n = i;
			// btnelem 1 marks the area level buttons, where the ESA level ones above use 0.
			GameObject up = O("AreaLvUp" + i, list).Add<ESA_LVUPScript>(e => { e.btnelem = 1; e.no = n; });
			O("AreaLv" + i, up).Txt();
			O("AreaLvValue" + i, up).Txt();
		}

		list = Content(O("KIROKU", right).Off());
		for (int i = 1; i <= 5; i++) O("kiroku_value0" + i, list).Txt();

		list = Content(O("SHOP", right).Off());
		int[] crystals = { 50, 300, 200 };
		for (int i = 3; i < 6; i++)
		{
			int n = i;
			// n runs 3 to 5, so Buy3, Buy4 and Buy5 cost crystals[0] to crystals[2]: 50, 300 and
			// 200.
			O("EsaCount" + i, O("Buy" + i, list).Add<BuyScript>(b => { b.EsaNO = n; b.EsaValue = crystals[n - 3]; })).Txt();
		}
		GameObject itemd = O("ESA_ITEMD", list);
		O("Count", itemd).Txt("0");
		O("BuyBTND", itemd).Add<BuyScript>();
		O("BuyBTNHutaD", list).Add<BuyScript>().Hide();
		O("Trade", list).Add<CristalTradeScript>();
		O("CRP_TXT", list).Txt();
		O("NetWorkMes", list).Txt("通信中");
		O("ShopOpen", list).Add<ITEMSTORE_OPEN>();
		O("TS", list).Add<MovieTS>();

		// These windows start inactive; GameSetScript reaches them with its own child search,
		// which walks inactive objects too.
		O("Guard", cv).Off();
		O("PICGuard", cv).Off();
		O("MenuAnimCache", cv).Off();
		O("GameStart", cv).Add<GameStartScript>().Off();
		O("EsaMenuStart", cv).Add<ReviewWindowScript>().Off();
		O("txt", O("PopWindow", cv).Add<GuardOffBtnScript>().Off()).Txt();
		O("RewardWindow", cv).Add<GuardOffBtnScript>().Off();
		GameObject play = O("PLAYBACKWINDOW", cv).Add<GuardOffBtnScript>().Off();
		O("detail", play);
		O("tudu", O("detail2", play)).Txt();
		O("AFTER_SHOP_WINDOW", cv).Add<ITEMSTORE_OPEN>().Off();
		GameObject set = O("SettingWindow", cv).Add<SettingWindowOpen>().Add<InqScript>().Add<archiverScript>().Off();
		GameObject tab1 = O("TAB1GROUP", set);
		foreach (string v in new[] { "BGMVALUE", "SEVALUE", "AMEVALUE", "SIZEVALUE" }) O(v, tab1).Txt();
		O("T2TEXT_V", O("TAB2GROUP", set)).Txt();
		O("SetTab", set);
		O("ExitWindow", cv).Add<GameExitBtnScript>().Off();
		O("Text", O("CodeInput", O("CodeWindow", cv).Add<YoyakuScript>().Off())).Txt();
		O("ReviewWindow", cv).Add<ReviewWindowScript>().Off();
		O("RevieGetWindow", cv).Add<ReviewWindowScript>().Off();
	}

	// Blank placeholders for what the scripts instantiate.
	static void Prefabs()
	{
		// Each prefab is added to Resources under its object name, the key that GameSetScript
		// loads it by.
		foreach (string n in new[] { "PopMessageText", "RPOINT_POPMES", "RPOINT_POPMES2" })
		{
			GameObject g = O(n).Add<PopMessageTextScript>();
			O("txt", g).Txt();
			Resources.Add(g);
		}
		foreach (string n in new[] { "GetEffect", "LvupEffect", "EsaEffect", "Shine", "ShineL" }) Resources.Add(O(n).Add<ShineEffectScript>());
		GameObject leaf = O("Leaf").Add<GetBtnScript>().Add<Button>();
		O("charnametext", O("LeafImg", leaf)).Txt();
		Resources.Add(leaf);
		Resources.Add(O("Hikari").Add<HikariScript>().Add<Collider2D>());
		GameObject wnd = O("NEWGAME_WND");
		O("CloseBTN", wnd).Add<InqScript>();
		Resources.Add(wnd);
		// bgm0 to bgm6; GameSetScript loads "bgm" + SD.DAYS, so DAYS must fall in that range.
		for (int i = 0; i < 7; i++) Resources.Add(O("bgm" + i).Add<AudioSource>());
		for (int c = 0; c < 3; c++)
		{
			for (int i = 0; i < SD.CharCounterRead_GL; i++)
			{
				int n = i;
				// N0 to N21, R0 to R21 and L0 to L21, with charno set to the index; GameSetScript
				// assigns them to SD's three character lists by the same names.
				Resources.Add(O("NRL"[c].ToString() + i).Add<CharTapScript>(t => t.charno = n).Add<Collider2D>());
			}
		}
	}
}
