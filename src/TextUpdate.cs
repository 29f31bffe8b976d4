/*
 * Moves buffered points into the displayed total, with a pulse animation, every quarter second.
 * Once the game has started, it also increments SD.Egent and saves each second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class TextUpdate : MonoBehaviour {

	float times = 0.25f;
	float pTimes = 1;
	int count;
	GameObject rpointgo;
	void Start () {
		SD.RainText = GameObject.Find ("rpoint").GetComponent <Text>();
		rpointgo = GameObject.Find ("FRAGMENT/rImg");
	}
	void Update () {
		times -= Time.deltaTime;
		if (times < 0) {
			times = 0.25f;
			// A new drain can start while an earlier one still runs, since only the buffer is
			// checked.
			if (SD.rpointbuff >= 1 && !SD.ENDFLG) {
				StartCoroutine (AddrpointIE ());
			}
		}
	}
	void FixedUpdate () {
		pTimes -= Time.deltaTime;
		if (pTimes < 0 && SD.StartFlg && !SD.ENDFLG) {
			pTimes = 1;
			SD.Egent++;
			SD.SAVE_FLGMENT ();
			count++;
			// count goes to 1 and then to 2, so the placement save runs on every second tick,
			// about every two seconds.
			if (count > 1) {
				count = 0;
				SD.AREA_PLACEMENT_SAVE ();
			}
		}
	}
	public IEnumerator AddrpointIE(){
		iTween.PunchScale (rpointgo, iTween.Hash (
			"x", 0.13f,
			"y", 0.13f,
			"delay", 0f,
			"time", 0.5f
		));
		for (int i = 0; i < 200; i++) {		//一応200回ブレークポイントは作っておく
			if (SD.rpointbuff >= 1) {
				SD.rpointbuff--;
				SD.rpoint++;
				SD.rpoint_all++;
				SD.RainText.text = SD.rpoint.ToString ();
				yield return new WaitForSeconds(0.032f);
			}else{
				break;
			}
		}
	}
}
