/*
 * Turns screen taps into faster countdowns: each accepted tap lowers POP_TIME of every popped
 * point in the current area's list, as long as the menu and the circle are closed. A tapact flag
 * and a short coroutine act as a cooldown between accepted taps.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class TapScript : MonoBehaviour {

	bool tapact;
	void Update () {
		if (!SD.MenuOpenFlg && !SD.CIRCLE_FLG_GL && !tapact) {//メニューかサークルを開いていたら押せなくする。
			// With SD.EsaList_GL[5] at 0, only a new press counts; any other value lets a held
			// button repeat once per cooldown.
			if (SD.EsaList_GL [5] == 0) {//連打対策
				if (Input.GetMouseButtonDown (0)) {
					TimeMinus ();
					tapact = true;
					// tapact blocks further input until Delays clears it, about 0.018 seconds and
					// at least one frame later.
					StartCoroutine (Delays ());
				}
			}
			else{//10連以上の時
				if (Input.GetMouseButton (0)) {
					TimeMinus ();
					tapact = true;
					StartCoroutine (Delays2 ());
				}
			}
		}
	}
	public IEnumerator Delays(){//通常ここ
		yield return new WaitForSeconds (0.018f);
		tapact = false;
	}
	public IEnumerator Delays2(){//たくさんタップしてるときここ
		yield return new WaitForSeconds (0.015f);
		tapact = false;
	}


	public void TimeMinus(){
		// AreaNO_GL values 0 to 4 each pick one of five point lists; any other value changes
		// nothing.
		switch (SD.AreaNO_GL) {
		case 0:
			for (int i = 0; i < SD.PointList1_GL.Count; i++) {
				if (SD.PointList1_GL [i].POP_FLG == 1) {
					SD.PointList1_GL [i].POP_TIME--;
					// The extra decrement needs EsaList_GL[5] to equal exactly 1, so a value of 2
					// gives hold-to-repeat but only one step per tap.
					if (SD.EsaList_GL [5] == 1) {
						SD.PointList1_GL [i].POP_TIME--;	//搾り取って回復早める
					}
				}
			}
			break;
		case 1:
			for (int i = 0; i < SD.PointList2_GL.Count; i++) {
				if (SD.PointList2_GL [i].POP_FLG == 1) {
					SD.PointList2_GL [i].POP_TIME--;
					if (SD.EsaList_GL [5] == 1) {
						SD.PointList2_GL [i].POP_TIME--;	//搾り取って回復早める
					}
				}
			}
			break;
		case 2:
			for (int i = 0; i < SD.PointList3_GL.Count; i++) {
				if (SD.PointList3_GL [i].POP_FLG == 1) {
					SD.PointList3_GL [i].POP_TIME--;
					if (SD.EsaList_GL [5] == 1) {
						SD.PointList3_GL [i].POP_TIME--;	//搾り取って回復早める
					}
				}
			}
			break;
		case 3:
			for (int i = 0; i < SD.PointList4_GL.Count; i++) {
				if (SD.PointList4_GL [i].POP_FLG == 1) {
					SD.PointList4_GL [i].POP_TIME--;
					if (SD.EsaList_GL [5] == 1) {
						SD.PointList4_GL [i].POP_TIME--;	//搾り取って回復早める
					}
				}
			}
			break;
		case 4:
			for (int i = 0; i < SD.PointList5_GL.Count; i++) {
				if (SD.PointList5_GL [i].POP_FLG == 1) {
					SD.PointList5_GL [i].POP_TIME--;
					if (SD.EsaList_GL [5] == 1) {
						SD.PointList5_GL [i].POP_TIME--;	//搾り取って回復早める
					}
				}
			}
			break;
		}
	}
}
