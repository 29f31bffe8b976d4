/*
 * Runs the settings window: opening and closing it behind a guard object, stepping four values
 * held in SD by 0.1 within fixed ranges, showing them as one-decimal labels, and switching between
 * two tab pages. Each step method clamps its value, then AUDIOSAVE refreshes the labels and saves
 * through SD.BGMSESAVE. The audio steps then apply the new level through an SD setter. The second
 * tab chooses a day index in SD.SELECT_DAY, and BGMPLAY swaps the running music for the resource
 * with that index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class SettingWindowOpen : MonoBehaviour {
	public void SettingOpen(){
		SD.Guard_GL.SetActive(true);//親ボタン押せないように。。
		// GameObject.Find in the steps below returns only active objects, so anything it must
		// reach inside this window needs the window active first.
		SD.SettingWindow.SetActive(true);//ウィンドウ表示
		//ラベル表示
		SHOWLABEL();

		//tab初期化
		GameObject.Find("TAB2GROUP").transform.localScale = new Vector2(0, 0);
		// Tabs are hidden with zero scale rather than deactivated, so both groups stay active and
		// GameObject.Find can still reach them in TAB1Tap and TAB2Tap.
		GameObject.Find("TAB1GROUP").transform.localScale = new Vector2(1, 1);

		//昼夜反転のタブ２ページ目の表示調整
		if (SD.EsaList_GL[6] == 1) {
			// The second tab page is offered only when SD.EsaList_GL[6] is exactly 1.
			SD.SetTabGO.SetActive (true);
		} else {
			SD.SetTabGO.SetActive(false);
		}
	}
	public void SettingClose(){
		SD.Guard_GL.SetActive(false);//親ボタン復帰。
		SD.SettingWindow.SetActive (false);
	}

	public void SHOWLABEL(){
		//音量表示
		GameObject.Find ("BGMVALUE").GetComponent<Text> ().text = SD.BGM_V_GL.ToString ("F1");
		GameObject.Find ("SEVALUE").GetComponent<Text> ().text = SD.SE_V_GL.ToString ("F1");
		GameObject.Find ("AMEVALUE").GetComponent<Text> ().text = SD.AME_V_GL.ToString ("F1");
		GameObject.Find ("SIZEVALUE").GetComponent<Text> ().text = SD.CHAR_S_GL.ToString ("F1");
	}

	public void BGM_P(){
		SD.BGM_V_GL += 0.1f;
		// Clamped at the top: 0.95 plus 0.1 gives 1.05, which is set back to 1.0. SE and AME
		// follow the same pattern at both ends.
		if (SD.BGM_V_GL >= 1.0f) {
			SD.BGM_V_GL = 1.0f;
		}
		// Labels and the save run before SD.BGM_SET, so the clamped value is what gets stored and
		// then applied.
		AUDIOSAVE ();
		SD.BGM_SET(SD.BGM_V_GL);
	}
	public void SE_P(){
		SD.SE_V_GL += 0.1f;
		if (SD.SE_V_GL >= 1.0f) {
			SD.SE_V_GL = 1.0f;
		}
		AUDIOSAVE ();
		SD.SE_SET(SD.SE_V_GL);
	}
	public void BGM_M(){
		SD.BGM_V_GL -= 0.1f;
		if (SD.BGM_V_GL <= 0.0f) {
			SD.BGM_V_GL = 0.0f;
		}
		AUDIOSAVE ();
		SD.BGM_SET(SD.BGM_V_GL);
	}
	public void SE_M(){
		SD.SE_V_GL -= 0.1f;
		if (SD.SE_V_GL <= 0.0f) {
			SD.SE_V_GL = 0.0f;
		}
		AUDIOSAVE ();
		SD.SE_SET(SD.SE_V_GL);
	}
	public void AUDIOSAVE(){
		SHOWLABEL();//ラベル表示１
		SD.BGMSESAVE();
	}
	public void AME_P(){
		SD.AME_V_GL += 0.1f;
		if (SD.AME_V_GL >= 1.0f) {
			SD.AME_V_GL = 1.0f;
		}
		AUDIOSAVE ();
		SD.AME_SET(SD.AME_V_GL);
	}
	public void AME_M(){
		SD.AME_V_GL -= 0.1f;
		if (SD.AME_V_GL <= 0.0f) {
			SD.AME_V_GL = 0.0f;
		}
		AUDIOSAVE ();
		SD.AME_SET(SD.AME_V_GL);
	}
	public void CHAR_P(){
		SD.CHAR_S_GL += 0.1f;
		// Character size steps within 0.5 to 1.5 and, unlike the audio values, is only shown and
		// saved here, with no setter called.
		if (SD.CHAR_S_GL >= 1.5f) {
			SD.CHAR_S_GL = 1.5f;
		}
		AUDIOSAVE ();
	}
	public void CHAR_M(){
		SD.CHAR_S_GL -= 0.1f;
		if (SD.CHAR_S_GL <= 0.5f) {
			SD.CHAR_S_GL = 0.5f;
		}
		AUDIOSAVE ();
	}

	//タブ１タップ
	public void TAB1Tap(){
		GameObject.Find("TAB2GROUP").transform.localScale = new Vector2(0, 0);
		GameObject.Find("TAB1GROUP").transform.localScale = new Vector2(1, 1);
	}
	//タブ２タップ
	public void TAB2Tap(){
		GameObject.Find("TAB1GROUP").transform.localScale = new Vector2(0, 0);
		GameObject.Find("TAB2GROUP").transform.localScale = new Vector2(1, 1);

		if (SD.SELECT_DAY == SD.DAYS) {
			GameObject.Find ("T2TEXT_V").GetComponent<Text> ().text = SD.YOUBI_NAME [SD.DAYS];
		} else {
			GameObject.Find ("T2TEXT_V").GetComponent<Text> ().text = SD.YOUBI_NAME [SD.SELECT_DAY];
		}
	}

	//タブ２ページめ
	public void ChangeBGM_P(){
		// SELECT_DAY is kept between 0 and 6, the index range used into SD.YOUBI_NAME and for the
		// bgm resource names.
		if (SD.SELECT_DAY >= 6) {
			return;
		}
		SD.SELECT_DAY++;
		GameObject.Find ("T2TEXT_V").GetComponent<Text> ().text = SD.YOUBI_NAME [SD.SELECT_DAY];
	}
	public void ChangeBGM_M(){
		if (SD.SELECT_DAY <= 0) {
			return;
		}
		SD.SELECT_DAY--;
		GameObject.Find ("T2TEXT_V").GetComponent<Text> ().text = SD.YOUBI_NAME [SD.SELECT_DAY];
	}

//タブ２ページめBGM再生
	public void BGMPLAY(){
		// Asking for the track already recorded in SD.NOW_BGMNO shows a message instead of
		// restarting it.
		if (SD.NOW_BGMNO == SD.SELECT_DAY) {
			SD.FOBJ.MessagePop2("既に再生中です。");
			return;
		}

		//bgm破棄
		Destroy (SD.BGMA[0].gameObject);
		//bgm作成
		GameObject bgmBuff = (GameObject)Resources.Load("bgm" + SD.SELECT_DAY.ToString());
		GameObject go = (GameObject)Instantiate( bgmBuff, new Vector2(0,0), Quaternion.identity);
		// Renaming drops the "(Clone)" suffix that Instantiate adds, so the Find by bgmBuff.name
		// below locates this new instance.
		go.name = ("bgm" + SD.SELECT_DAY.ToString ());
		go.transform.SetParent((GameObject.Find("Audio")).transform);

		// The list is replaced rather than cleared, leaving SD.BGMA holding only the new source at
		// index 0.
		SD.BGMA = new List<AudioSource>();

		SD.BGMA.Add(GameObject.Find(bgmBuff.name).GetComponent<AudioSource>());
		SD.BGMA[0].Play ();//BGM再生	
		SD.BGM_SET(SD.BGM_V_GL);
		SD.NOW_BGMNO = SD.SELECT_DAY;
	}
}
