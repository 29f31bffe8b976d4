/*
 * Places the currently selected feed (SD.ESA_NO_GL) on this circle's slot in the active area,
 * choosing one of five point lists by SD.AreaNO_GL. A slot whose POP_FLG is 0 takes the feed,
 * records the feed type and gets a pop time from SD.ESA_TIMEGET. A slot at 1 already holds feed,
 * and any other value means a creature is showing; both cases show a message instead. On success
 * one feed is spent, the lists and counts refresh, an effect appears at the click and a sound
 * plays.
 */
using UnityEngine;
using UnityEngine.UI;

public class CircleEsaSetScript : MonoBehaviour {

	public int AREA_NO;       //どのエリアのサークルか
	public int CIRCLE_NO;     //何番のサークルか
	/// <summary>
	/// 0 means placed, 1 means the slot already holds feed, 2 means the slot holds something else;
	/// it is reset to 0 on each call that has stock.
	/// </summary>
	private int NGFLG;

	private GameObject EsaEF;

	public void CircleEsaSet () {  //エサ設置処理
		// At least one of the selected feed must be in stock; otherwise nothing is changed or
		// saved and only the shortage message shows.
		if (SD.EsaList_GL [SD.ESA_NO_GL] >= 1) {      //持っているエサの数が０個より上の場合のみ処理開始
			NGFLG = 0; 
			
			// An area number outside 0–4 matches no branch, so NGFLG stays 0 and the block below
			// runs as for a placement.
			if (SD.AreaNO_GL == 0) { //エリアNOが０の場合

				if (SD.PointList1_GL [CIRCLE_NO].POP_FLG == 0) {      //まだ何も出現していない状態なら
					
					SD.PointList1_GL [CIRCLE_NO].POP_FLG = 1;                                                  //まだ何も出現していない状態ならエサを設置
					SD.PointList1_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
					// The countdown length comes from the feed type, so different feeds wait
					// different times.
					SD.PointList1_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET (SD.ESA_NO_GL);
				
				} else if (SD.PointList1_GL [CIRCLE_NO].POP_FLG == 1) {    //既にエサが配置してある場合
					
					NGFLG = 1;
					
				} else {
					
					NGFLG = 2;
					
				}
				
			} else if (SD.AreaNO_GL == 1) { //エリアNOが１の場合
				
				if (SD.PointList2_GL [CIRCLE_NO].POP_FLG == 0) {

					SD.PointList2_GL [CIRCLE_NO].POP_FLG = 1;                                                  //まだ何も出現していない状態ならエサを設置
					SD.PointList2_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
					SD.PointList2_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET (SD.ESA_NO_GL);
					
				} else if (SD.PointList2_GL [CIRCLE_NO].POP_FLG == 1) {    //既にエサが配置してある場合
					
					NGFLG = 1;
					
				} else {
					
					NGFLG = 2;
					
				}
				
			} else if (SD.AreaNO_GL == 2) { //エリアNOが２の場合
				
				if (SD.PointList3_GL [CIRCLE_NO].POP_FLG == 0) {
					
					SD.PointList3_GL [CIRCLE_NO].POP_FLG = 1;                                                  //まだ何も出現していない状態ならエサを設置
					SD.PointList3_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
					SD.PointList3_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET (SD.ESA_NO_GL);
					
				} else if (SD.PointList3_GL [CIRCLE_NO].POP_FLG == 1) {    //既にエサが配置してある場合
					
					NGFLG = 1;
					
				} else {
					
					NGFLG = 2;
					
				}
				
			} else if (SD.AreaNO_GL == 3) { //エリアNOが３の場合
					
				if (SD.PointList4_GL [CIRCLE_NO].POP_FLG == 0) {
					
					SD.PointList4_GL [CIRCLE_NO].POP_FLG = 1;                                                  //まだ何も出現していない状態ならエサを設置
					SD.PointList4_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
					SD.PointList4_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET (SD.ESA_NO_GL);
					
				} else if (SD.PointList4_GL [CIRCLE_NO].POP_FLG == 1) {    //既にエサが配置してある場合
					
					NGFLG = 1;
					
				} else {
					
					NGFLG = 2;
					
				}
				
			} else if (SD.AreaNO_GL == 4) { //エリアNOが4の場合
				
				if (SD.PointList5_GL [CIRCLE_NO].POP_FLG == 0) {
					
					SD.PointList5_GL [CIRCLE_NO].POP_FLG = 1;                                                  //まだ何も出現していない状態ならエサを設置
					SD.PointList5_GL [CIRCLE_NO].ESA_ELEM = SD.ESA_NO_GL;
					SD.PointList5_GL [CIRCLE_NO].POP_TIME = SD.ESA_TIMEGET (SD.ESA_NO_GL);
					
				} else if (SD.PointList5_GL [CIRCLE_NO].POP_FLG == 1) {    //既にエサが配置してある場合
					
					NGFLG = 1;
					
				} else {
					
					NGFLG = 2;
					
				}
				
			}
			
			// Case 0 needs no message here; the success work happens in the block below.
			switch (NGFLG) {
				
			case 1: 
				
				SD.FOBJ.MessagePop ("既にエサが配置されています。");
				
				break;
				
			case 2: 
				
				SD.FOBJ.MessagePop ("既にいきものが出現しています。");
				
				break;
				
			}			

			if (NGFLG == 0) {
				
				// Stock drops only after the slot is confirmed free, so a refused placement costs
				// no feed.
				SD.EsaList_GL [SD.ESA_NO_GL]--;                       //持っているエサの数を減らす
				SD.ESA_LIST_UPDATE ();
				SD.EsaUpdate ();
				
				// The effect spawns only when the button went down this frame; a placement reached
				// any other way still succeeds without it.
				if (Input.GetMouseButtonDown (0)) {
					
					Vector2 screenPosition = Input.mousePosition;
					// The spawn point is the raw screen position shifted by 266 and 85 before the
					// effect is parented under EFGROUP.
					EsaEF = Instantiate (SD.EF_GO_GL, new Vector2 (screenPosition.x-266f, screenPosition.y-85f), Quaternion.identity) as GameObject;
					if (EsaEF != null) {
						EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
					}
					
				}

				SD.ClipList[18].acPlay();			
				
			}
			
			// Saves for accepted and refused placements alike, as long as stock was available.
			SD.AREA_PLACEMENT_SAVE ();
			
		} else {
			
			SD.FOBJ.MessagePop ("エサの個数が不足しています。");
			
		}
	}

}
