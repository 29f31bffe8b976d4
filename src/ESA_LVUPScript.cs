/*
 * Handles a level-up button: btnelem 0 raises feed level no, and 1 raises area level no. Each is
 * capped by its limit list and paid in SD.rpoint. The price is parsed from the value text shown
 * for that level, so the on-screen label is the cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class ESA_LVUPScript : MonoBehaviour {

	public int btnelem;      //エサかエリアか
	public int no;

	private int vbuff;

	
	public void Lvup (){
	
		switch (btnelem) {
		
		case 0:

			if(SD.ESA_LV_LIST_GL[no] < SD.ESALVUP_LIMIT[no]){

				// int.Parse throws if the label is not a plain integer.
				vbuff = int.Parse (SD.ESALV_VALUE_TEXT_GL [no].text);
				
				if(SD.rpoint >= vbuff){
					
					SD.rpoint -= vbuff;
					
					// The level rises only after payment; ESA_LV_UPDATE then refreshes what
					// depends on it.
					SD.ESA_LV_LIST_GL [no]++;
					
					SD.ESA_LV_UPDATE (no);
					
					SD.ClipList[19].acPlay();
					
					iTween.PunchScale (gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0.0f, "time", 0.35f));
					
				}else{
					
					SD.FOBJ.MessagePop2 ("雨のかけらが不足しています。");
					
				}
				
			}else{
				
				SD.FOBJ.MessagePop2 ("これ以上Lvを上げることはできません。");
				
			}
			
			break;

		case 1:

			if(SD.AREA_LV_LIST_GL[no] < SD.AREALVUP_LIMIT[no]){
				
				vbuff = int.Parse (SD.AREALV_VALUE_TEXT_GL [no].text);
				
				if(SD.rpoint >= vbuff){
					
					SD.rpoint -= vbuff;
					
					SD.AREA_LV_LIST_GL [no]++;
					
					SD.AREA_LV_UPDATE (no);
					
					SD.ClipList[19].acPlay();

					iTween.PunchScale (gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0.0f, "time", 0.35f));					
					
					// Level 1 means the area has just been unlocked, so the unlock notice shows
					// only on that first raise.
					if(SD.AREA_LV_LIST_GL[no] == 1){
						
						SD.POPWINDOW_MESSAGE("エリアが解放されました。\n右下のボタンから、新しいエリアへ移動できます。");
						
					}
					
				}else{
					
					SD.FOBJ.MessagePop2 ("雨のかけらが不足しています。");
					
				}
				
			}else{
				
				SD.FOBJ.MessagePop2 ("これ以上Lvを上げることはできません。");
				
			}
			
			break;

		}
		
		// Levels are saved after every press, including refused ones and btnelem values that match
		// no case.
		SD.LVSAVE ();
		
	}

}
