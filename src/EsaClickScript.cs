/*
 * Selecting feed EsaNO enters placement mode: it sets SD.CIRCLE_FLG_GL, records the feed number,
 * shows the circles and sets a hint naming the feed type. EsaClickClose leaves the mode and clears
 * the recorded feed.
 */
using UnityEngine;
using UnityEngine.UI;

public class EsaClickScript : MonoBehaviour {

	public int EsaNO;

	public void EsaClick () {

		// While placement mode is on, further feed clicks are ignored until EsaClickClose runs.
		if (SD.CIRCLE_FLG_GL == false) {                    //サークル移動可能状態未設定のとき
			
			// An open menu also blocks the selection.
			if (SD.EsaList_GL [EsaNO] > 0 && SD.MenuOpenFlg == false) {        //持っているエサの数が０個より上の場合のみ処理開始
				
				SD.CIRCLE_FLG_GL = true;                //サークル移動状態に設定
				
				SD.ESA_NO_GL = EsaNO;                   //何番目のエサを使用したか記録
				
				SD.CircleON ();                         //サークルを表示
				
				switch (EsaNO) {
					
				case 0:
					
					SD.TyuuigakiGO_GL.GetComponent<Text> ().text = "えさを配置する場所を選んでください";
					
					break;
					
				case 1:
					
					SD.TyuuigakiGO_GL.GetComponent<Text> ().text = "高級えさを配置する場所を選んでください";
					
					break;
					
				case 2:
					
					SD.TyuuigakiGO_GL.GetComponent<Text> ().text = "最高級えさを配置する場所を選んでください";
					
					break;
					
				case 3:
					
					SD.TyuuigakiGO_GL.GetComponent<Text> ().text = "プレミアムえさを配置する場所を選んでください";
					
					break;
					
				// Other feed numbers still enter placement mode but leave the hint text unchanged.
				default:
					
					break;
					
				}
				
			}
			
		}
		
	}
	
	//サークル移動を止める処理
	public void EsaClickClose () {
		
		SD.CIRCLE_FLG_GL = false;               //サークル移動を有効にしておく
		
		SD.ESA_NO_GL = 0;                       //何番のエサを使用したかの記録をリセット
		
		SD.CircleOFF ();                        //サークルを非表示に
		
	}

}
