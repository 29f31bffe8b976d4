/*
 * Converts between currencies: Trade turns every 10 of SD.rPpoint into one crystal (SD.RPOINT_D),
 * and Trade2 spends 20 crystals for 1000 of SD.rpoint. Both save the changed counts and refresh
 * the text that shows them.
 */
using UnityEngine;
using CodeStage.AntiCheat.Common;
using CodeStage.AntiCheat.ObscuredTypes;

public class CristalTradeScript : MonoBehaviour {
	
	public float waitsec = 1.5f;
	/// <summary>
	/// Set by Trade and also read by Trade2 to decide whether CRTEXT_SET runs.
	/// </summary>
	private int tradep;
	
	public void Trade () {
		
		tradep = 0;
		
		// One press yields at most 1000 crystals; for example, 35 fragments give tradep 3 and
		// leave 5.
		for (int i = 0; i < 1000; i++) {
			
			if (SD.rPpoint >= 10) {
				
				SD.rPpoint -= 10;
				
				tradep++;
				
			} else {
				
				break;
				
			}
			
		}
		
		if (tradep > 0) {
			
			SD.RPOINT_D += tradep;
			
			SD.SAVE_RPOINTD ();
			
			SD.CR_TXT_GL.text = SD.RPOINT_D.ToString ();
			
			SD.CRTEXT_SET ();
			
		} else {
			
			SD.FOBJ.MessagePop2 ("クリスタルのかけらが不足しています。");
			
		}
		
	}

	public void Trade2 () {
		
		// Costs 20 crystals for 1000 fragments.
		if (SD.RPOINT_D >= 20) {
			
			SD.rpoint += 1000;

			SD.SAVE_FLGMENT ();

			SD.RainText.text = SD.rpoint.ToString ();

			SD.SAVE_FLGMENT ();

			SD.RPOINT_D -= 20;

			SD.SAVE_RPOINTD ();

			SD.CR_TXT_GL.text = SD.RPOINT_D.ToString ();

			SD.FOBJ.MessagePop2 ("雨のかけら1000個を入手しました。");

			SD.AmenokakeraAudio.Play ();

			if (tradep > 0) {
				
				SD.CRTEXT_SET ();
				
			}
			
		} else {
			
			SD.FOBJ.MessagePop2 ("クリスタルが不足しています。");
			
		}
		
	}

}
