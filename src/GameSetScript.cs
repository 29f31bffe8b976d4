/*
 * Prepares the title scene once, when FOBJ wakes. It sets the day, loads the save, counts the
 * launch and saves it back. Then it caches scene objects, texts, audio sources and prefabs into
 * SD's static fields by name, and other scripts read those fields, so they rely on this Awake
 * having run. With the cache filled it restores the saved area's view, refreshes the level, count
 * and crystal texts, grants the away bonus, starts the day's BGM at the saved volumes, and last
 * sets SETUPOKFLG and starts AppC with its callback object. Its lookups search under Canvas, by
 * scene path, or in Resources.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// シーンの最初に動く。セーブを読み、シーンの部品・音・プレハブを SD に入れ、
/// 放置ボーナスを出し、曜日のBGMを流して、AppC を準備する。
/// </summary>
public class GameSetScript : MonoBehaviour
{
	private Transform cv;

	void Awake()
	{
		// DAYS is set before LOAD because LOAD copies it into SELECT_DAY.
		TimeManageScript tm = GetComponent<TimeManageScript>();
		SD.DAYS = tm.DayGet();
		SD.LOAD();
		// SAVE writes the raised launch count at once, along with the other FLAGS and FLGMENT
		// values; WEATHER, 0 to 3, is never saved.
		SD.ACT_COUNT++;
		SD.WEATHER = Random.Range(0, 4);
		SD.SAVE();

		//シーンの部品
		cv = GameObject.Find("Canvas").transform;
		// cv must be set before any G, T, GL or TL call, since they all search from it.
		SD.CanvasGO_GL = cv.gameObject;
		SD.FOBJ = GetComponent<FieldOBJScript>();
		SD.Guard_GL = G("Guard");
		SD.PICGuard = G("PICGuard");
		SD.MenuAnimCache = G("MenuAnimCache");
		SD.TyuuigakiGO_GL = G("Tyuuigaki");
		SD.GameStart_GL = G("GameStart");
		SD.EsaMenuStart = G("EsaMenuStart");
		SD.PopWindow_GL = G("PopWindow");
		SD.RewardWindow_GL = G("RewardWindow");
		SD.MovieWindow_GL = G("PLAYBACKWINDOW");
		SD.MovieIcon_GL = G("MovieIcon");
		SD.MovieIcon_GL2 = G("MovieIcon2");
		SD.AFTER_SHOP_WINDOW = G("AFTER_SHOP_WINDOW");
		SD.SettingWindow = G("SettingWindow");
		SD.SetTabGO = G("SetTab");
		SD.ExitWindow = G("ExitWindow");
		SD.CodeWindow = G("CodeWindow");
		SD.ReviewWindow = G("ReviewWindow");
		SD.RevieGetWindow = G("RevieGetWindow");
		SD.FIELD_LIST_GL = W("Field{0}");
		SD.HamonGO_GL = W("Field{0}/Hamon");
		SD.SuitekiGO_GL = W("Field{0}/Suiteki");
		SD.FX_SPLIT_LIST = W("Field{0}/FX");
		SD.LEAF_LIST = GL("LEAF", 5);
		SD.HighLGO_GL = GL("HL", 5);
		SD.RMArrayGo_GL = new List<GameObject> { G("ESA"), G("ZUKAN"), G("AREA"), G("KIROKU"), G("SHOP") };
		SD.HusenGo = GL("Husen", 2);
		SD.BatsuBTN_TR = GL("Batsu", 2).ConvertAll(g => g.transform);
		SD.RainText = T("rpoint");
		SD.CR_TXT_GL = T("CR_TXT");
		SD.CRP_TXT_GL = T("CRP_TXT");
		SD.ZCNAME_LABEL_GL = T("ZCNAME");
		SD.ZCDETAIL_LABEL_GL = T("ZCDETAIL");
		// Seven texts for the seven EsaList_GL entries, spread over the ESA list, ESA_ITEMS and
		// the SHOP list.
		SD.EsaCountTextList_GL = TL("EsaCount", 7);
		SD.ItemValueTXT_GL = TL("ItemValue", 4);
		SD.ESA_VALUE_TEXT_GL = TL("EsaValue", 3);
		SD.ESALV_TEXT_GL = TL("EsaLv", 4);
		SD.ESALV_VALUE_TEXT_GL = TL("EsaLvValue", 4);
		SD.AREALV_TEXT_GL = TL("AreaLv", 5);
		SD.AREALV_VALUE_TEXT_GL = TL("AreaLvValue", 5);
		SD.ZCOUNTER_TEXT_LISTN_GL = TL("ZN", SD.CharCounterRead_GL);
		SD.ZCOUNTER_TEXT_LISTR_GL = TL("ZR", SD.CharCounterRead_GL);
		SD.ZCOUNTER_TEXT_LISTL_GL = TL("ZL", SD.CharCounterRead_GL);

		//音
		SD.ClipList = new List<ClipPlayScript>();
		for (int i = 0; i < 20; i++) { SD.ClipList.Add(GameObject.Find("ClipList/c" + i).GetComponent<ClipPlayScript>()); }
		SD.PopAudio = A("PopAudio");
		SD.BuyAudio = A("BuyAudio");
		SD.AmenokakeraAudio = A("AmenokakeraAudio");
		SD.AME_AUDIO = A("AME");
		// PopAudio, BuyAudio and AmenokakeraAudio are listed with SE so that SE_SET sets all four
		// volumes; AME stays apart for AME_SET.
		SD.SE_AUDIO = new List<AudioSource> { A("SE"), SD.PopAudio, SD.BuyAudio, SD.AmenokakeraAudio };

		//プレハブ
		SD.PopMessageText_GL = R("PopMessageText");
		SD.RPOINT_POPMES = R("RPOINT_POPMES");
		SD.RPOINT_POPMES2 = R("RPOINT_POPMES2");
		SD.GetEffect_GL = R("GetEffect");
		SD.LVUPEFFECT_GL = R("LvupEffect");
		SD.EF_GO_GL = R("EsaEffect");
		SD.ShineGo = R("Shine");
		SD.ShineGoL = R("ShineL");
		SD.WGO_GL = R("Leaf");
		SD.HIKARI = R("Hikari");
		SD.NEWGAME_WND = R("NEWGAME_WND");
		for (int i = 0; i < SD.CharCounterRead_GL; i++)
		{
			SD.CharList_GL[i].CharGo = R("N" + i);
			SD.CharListR_GL[i].CharGo = R("R" + i);
			SD.CharListL_GL[i].CharGo = R("L" + i);
		}

		//前回のエリアと表示
		for (int i = 0; i < SD.FIELD_LIST_GL.Count; i++)
		{
			// Replaces the scales Scenes gave, so only the saved area is shown.
			SD.FIELD_LIST_GL[i].transform.localScale = i == SD.AreaNO_GL ? new Vector2(1f, 1f) : new Vector2(0f, 0f);
		}
		SD.LEAF_LIST_SET();
		GameObject.Find("AREAMOVE").GetComponent<AreaMoveScript>().UpdateE();
		for (int i = 0; i < SD.ESA_LV_LIST_GL.Count; i++) { SD.ESA_LV_UPDATE(i); }
		for (int i = 0; i < SD.AREA_LV_LIST_GL.Count; i++) { SD.AREA_LV_UPDATE(i); }
		SD.ESA_LIST_UPDATE();
		SD.CRTEXT_SET();
		// Clicking Husen0 selects the single-buy tab at start.
		G("Husen0").GetComponent<HusenScript>().HusenClick();

		//放置ボーナス
		long away = tm.GetSecondsNow() - tm.GetSeconds();
		// Example: 150 seconds away gives HOUTI_BONUS 2 pieces; under 60 seconds gives none.
		if (away > 0) { SD.HOUTI_BONUS(away, 0); }

		//曜日のBGM
		GameObject bgm = (GameObject)Instantiate(Resources.Load("bgm" + SD.DAYS), new Vector2(0, 0), Quaternion.identity);
		// Gives the copy the prefab's name in place of Instantiate's "(Clone)" suffix.
		bgm.name = "bgm" + SD.DAYS;
		bgm.transform.SetParent(GameObject.Find("Audio").transform);
		SD.BGMA = new List<AudioSource> { bgm.GetComponent<AudioSource>() };
		SD.BGMA[0].Play();
		SD.NOW_BGMNO = SD.DAYS;
		// Volumes are applied only after BGMA and SE_AUDIO exist, since the setters loop over
		// them.
		SD.BGM_SET(SD.BGM_V_GL);
		SD.SE_SET(SD.SE_V_GL);
		SD.AME_SET(SD.AME_V_GL);

		SD.OUT_T = tm.GetSecondsNow();
		SD.SETUPOKFLG = 1;
		// AppC.setup calls FinishedSetupAppC back on AppCCallBackOBJ, so SETUPOKFLG is already 1
		// when that callback runs.
		AppC.setup(GameObject.Find("AppCCallBackOBJ"));
	}

	/// <summary>
	/// The name must exist under Canvas: Seek returns null otherwise and .gameObject throws. The
	/// first depth-first match wins.
	/// </summary>
	GameObject G(string name) { return Seek(cv, name).gameObject; }

	Text T(string name) { return G(name).GetComponent<Text>(); }

	List<GameObject> GL(string name, int n)
	{
		List<GameObject> l = new List<GameObject>();
		for (int i = 0; i < n; i++) { l.Add(G(name + i)); }
		return l;
	}

	List<Text> TL(string name, int n) { return GL(name, n).ConvertAll(g => g.GetComponent<Text>()); }

	//エリアごとのもの。Field1 から Field5
	List<GameObject> W(string path)
	{
		List<GameObject> l = new List<GameObject>();
		// Field2 to Field5 stay active at scale zero, so GameObject.Find reaches them; the list
		// index is the area number minus one.
		for (int i = 1; i <= SD.AreaCount_GL; i++) { l.Add(GameObject.Find(string.Format(path, i))); }
		return l;
	}

	AudioSource A(string name) { return GameObject.Find("Audio/" + name).GetComponent<AudioSource>(); }

	GameObject R(string name) { return (GameObject)Resources.Load(name); }

	//名前で子を探す。非表示のものも探す
	static Transform Seek(Transform t, string name)
	{
		// Checks the node itself first, then each child in order, so the first match in
		// depth-first order is returned; walking the transform tree reaches inactive objects too.
		if (t.name == name) { return t; }
		for (int i = 0; i < t.childCount; i++)
		{
			Transform r = Seek(t.GetChild(i), name);
			if (r != null) { return r; }
		}
		return null;
	}
}
