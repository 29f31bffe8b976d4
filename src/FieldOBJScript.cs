/*
 * Shared popup helpers: each instantiates a prefab at screen centre, parents it under a named
 * effect group and sets the text of its child "txt". MessagePop uses EFGROUP and MessagePop2 uses
 * EFGROUP2. PopRpoint credits a reward to one of two currencies, depending on SD.MOVIE_ELEM, and
 * saves. LvupEffectPop spawns the level-up effect at a given object.
 */
using UnityEngine;
using UnityEngine.UI;

public class FieldOBJScript : MonoBehaviour {
	
	//メッセージを表示させる処理
	public void MessagePop (string mes){
		
		GameObject effect = Instantiate (SD.PopMessageText_GL, new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
		if (effect != null) {
			
			effect.transform.SetParent(GameObject.Find("EFGROUP").transform);
			effect.transform.FindChild ("txt").GetComponent<Text> ().text = mes;
			
		}
		
	}
	
	//メッセージを表示させる２重処理
	public void MessagePop2 (string mes){
		
		GameObject effect = Instantiate (SD.PopMessageText_GL, new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
		if (effect != null) {
			
			effect.transform.SetParent(GameObject.Find("EFGROUP2").transform);
			effect.transform.FindChild ("txt").GetComponent<Text> ().text = mes;
			
		}
		
	}
	
	public void PopRpoint (int Randomd){

		// A value of 0 credits crystal fragments (rPpoint, which Trade converts into crystals);
		// any other value credits rain fragments through rpointbuff.
		if (SD.MOVIE_ELEM == 0) {
			
			SD.rPpoint += Randomd;
			
			GameObject effect = Instantiate (SD.RPOINT_POPMES2, new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
			if (effect != null) {
				
				effect.transform.SetParent(GameObject.Find("EFGROUP").transform);
				// The label shows the amount with a plus sign; for example, Randomd 80 shows
				// "+80".
				effect.transform.FindChild ("txt").GetComponent<Text> ().text = "+" + Randomd.ToString ();
				
			}
			
			SD.FOBJ.MessagePop2 ("クリスタルのかけらを" + Randomd.ToString () + "個獲得しました。");
			
		} else {
			
			// This branch uses the RPOINT_POPMES prefab, and the branch above uses RPOINT_POPMES2.
			SD.rpointbuff += Randomd;
			
			GameObject effect = Instantiate (SD.RPOINT_POPMES, new Vector2 (Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;
			if (effect != null) {
				
				effect.transform.SetParent(GameObject.Find("EFGROUP").transform);
				effect.transform.FindChild ("txt").GetComponent<Text> ().text = "+" + Randomd.ToString ();
				
			}
			
			SD.FOBJ.MessagePop2 ("雨のかけらを" + Randomd.ToString () + "個獲得しました。");
			
		}
		
		// Saved on both branches.
		SD.SAVE_FLGMENT ();
		
	}
	
	//Lvアップのエフェクト表示
	public void LvupEffectPop (GameObject go){

		// Only the x and y of the target's position are used.
		GameObject effect = Instantiate (SD.LVUPEFFECT_GL, new Vector2 (go.transform.position.x, go.transform.position.y), Quaternion.identity) as GameObject;
		if (effect != null) {
			
			effect.transform.SetParent(GameObject.Find("EFGROUP2").transform);
			
		} 
		
	}

}
