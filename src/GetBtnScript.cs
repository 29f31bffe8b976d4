/*
 * Collects a creature shown at a point. The first getchar call plays a random clip, computes the
 * reward for the creature kind, adds it to SD.rpointbuff, counts the catch and saves the counters.
 * Each call then frees point popno in the current area, saves placements and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetBtnScript : MonoBehaviour {
	
	/// <summary>
	/// Names kinds 0 and 1; kind 2 is matched by its number.
	/// </summary>
	private enum Celem {katatsumuri = 0, kaeru = 1};	
	
	public int areano;
	public int charno;
	public int popno;
	public int charelem;
	public bool flg = false;

	public int rainvalue;          //何個雨のかけらを得るかの変数
	
	private GameObject EsaEF;
	
	private float fbuff;
	private int ibuff;
	/// <summary>
	/// Once set to 2 it stays 2 for this object.
	/// </summary>
	private int bairitsu = 1;
	
	public void getchar (){
		
		if (flg == false) {   //連続で取得を押しても大丈夫なように1回目のみ実行
			
			flg = true;
			
			// Int Random.Range excludes the upper bound, so the index runs from 0 to
			// SD.OneShotC-1.
			int rF = Random.Range (0, SD.OneShotC);	
			
			SD.ClipList[rF].acPlay();
			
			switch (charelem) {
				
			case (int)Celem.katatsumuri:
				
				rainvalue = SD.CharList_GL[charno].CharRainValue;                          //取った生き物固有の値段
				
				// Doubles the reward only when SD.EsaList_GL[4] is exactly 1.
				if(SD.EsaList_GL[4] == 1){
					
					bairitsu = 2;
					
				}
				
				// Each area level adds 5%; for example, value 30, multiplier 2 and level 3 give
				// 30*2*1.15 = 69.
				fbuff = rainvalue * bairitsu * (1f + (SD.AREA_LV_LIST_GL [SD.AreaNO_GL] * 0.05f));//倍率変化
				
				// Fractions are dropped: 13*1.15 = 14.95 becomes 14.
				ibuff = Mathf.FloorToInt (fbuff);
				
				SD.rpointbuff += ibuff;
				
				RpointAnim (ibuff);
				
				SD.CN_GL[charno] ++;
				
				SD.c_all++;
				
				break;
				
			case (int)Celem.kaeru:
				
				// Kind 1 is worth twice its listed value, and kind 2 below is worth five times.
				rainvalue = SD.CharListR_GL [charno].CharRainValue * 2;         //取った生き物固有の値段
				
				if(SD.EsaList_GL[4] == 1){
					
					bairitsu = 2;
					
				}
				
				fbuff = rainvalue * bairitsu * (1f + (SD.AREA_LV_LIST_GL [SD.AreaNO_GL] * 0.05f));//倍率変化
				
				ibuff = Mathf.FloorToInt (fbuff);
				
				SD.rpointbuff += ibuff;
				
				RpointAnim (ibuff);
				
				SD.CR_GL[charno] ++;
				
				SD.c_all++;
				
				break;
				
			case 2:

				rainvalue = SD.CharListL_GL [charno].CharRainValue * 5;         //取った生き物固有の値段
				
				if(SD.EsaList_GL[4] == 1){
					
					bairitsu = 2;
					
				}
				
				fbuff = rainvalue * bairitsu * (1f + (SD.AREA_LV_LIST_GL [SD.AreaNO_GL] * 0.05f));//倍率変化
				
				ibuff = Mathf.FloorToInt (fbuff);
				
				SD.rpointbuff += ibuff;
				
				RpointAnim (ibuff);
				
				SD.CL_GL[charno] ++;

				SD.c_all++;
				
				break;
				
			default:
				
				break;
				
			}

			// Counters for charelem are saved even when it matched no case.
			SD.CCOUNTER_SAVE(charelem);
			
		}

		// Area numbers outside 0–4 free no point, but the object is still destroyed.
		switch (SD.AreaNO_GL) {
			
		case 0:
			
			SD.PointList1_GL [popno].POP_FLG = 0;
			
			break;
			
		case 1:
			
			SD.PointList2_GL [popno].POP_FLG = 0;
			
			break;
			
		case 2:
			
			SD.PointList3_GL [popno].POP_FLG = 0;
			
			break;
			
		case 3:
			
			SD.PointList4_GL [popno].POP_FLG = 0;
			
			break;
			
		case 4:
			
			SD.PointList5_GL [popno].POP_FLG = 0;
			
			break;
			
		}

		SD.AREA_PLACEMENT_SAVE ();

		Destroy (gameObject);
		
	}
	
	public void RpointAnim(int ibuff) {
		
		// Spawns the "+N" label and then the pickup effect at this object's position, both under
		// EFGROUP.
		EsaEF = Instantiate (SD.RPOINT_POPMES, new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
			EsaEF.transform.FindChild ("txt").GetComponent<Text> ().text = "+" + ibuff.ToString ();
			
		} 
		
		EsaEF = Instantiate (SD.GetEffect_GL, new Vector2 (gameObject.transform.position.x, gameObject.transform.position.y), Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
			
		} 
		
	}
}
