/*
 * Runs the title-to-menu transition on the first start click: a punch rotation of the start text,
 * a fade-out of that text and the title image, then a fade-in of the menu panel's CanvasGroup.
 * After that it sets SD.StartFlg, which the timed save and counter scripts wait on.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class StartButtonScript : MonoBehaviour {

	GameObject go;
	GameObject Titlego;
	bool flg;
	public void StartButtonClick(){
		// flg is never reset, so only the first click starts the transition.
		if (!flg) {
			flg = true;
			go = GameObject.Find ("StartText");
			Titlego = GameObject.Find ("TitleTextimg");
			iTween.PunchRotation (go, iTween.Hash (
				"z", 15,
				"delay", 0,
				"time", 0.7f
			));
			StartCoroutine (DeleteIE ());
		}
	}
	public IEnumerator DeleteIE(){
		float alpha = 1.0f;	//駄目素の１．０
		// Each of the 100 steps waits at least one frame, so the real fade length depends on the
		// frame rate.
		for (int i = 0; i < 100; i++) {	//一秒かけて消えていくんたで！
			alpha -= 0.01f;
			go.GetComponent<Text> ().color = new Color (1.0f, 1.0f,1.0f, alpha);
			Titlego.GetComponent<Image> ().color = new Color (1.0f, 1.0f,1.0f, alpha);
			yield return new WaitForSeconds(0.0016f);
		}

		go.transform.localScale = new Vector2 (0, 0);
		Titlego.SetActive (false);
		SD.ESA_LIST_UPDATE ();
		//メニュー画面出すか！
		GameObject MenuBtnGo = GameObject.Find ("MENUPANEL");
		SpriteRenderer SpriteImg = GameObject.Find ("Field1/sprite").GetComponent<SpriteRenderer> ();
		alpha = 0;
		// alpha reaches the 0.90 cap after 30 of the 80 steps.
		for (int i = 0; i < 80; i++) {//０．８秒かけて現れ続けるドン
			alpha += 0.03f;
			if (alpha > 0.90f) {
				alpha = 0.90f;
			}
			MenuBtnGo.GetComponent<CanvasGroup> ().alpha = alpha;
			yield return new WaitForSeconds(0.0065f);
		}
			SD.StartFlg = true;
			go.SetActive (false);
			SD.EsaUpdate ();//のち、エサ系のリストアップ
		if(SD.syokaiflg){//設定画面出す！
			SD.Guard_GL.SetActive(true);
			SD.GameStart_GL.SetActive(true);
		}
	}
}
