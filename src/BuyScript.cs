/*
 * Handles shop buttons: items 0 to 2 and slot 6 cost SD.rpoint, items 3 to 5 cost SD.RPOINT_D.
 * Each purchase updates counts, plays feedback and calls SetLabel, which refreshes the texts and
 * then calls SD.SAVE(); MoveItemStore opens the AppC store view.
 */
using UnityEngine;

public class BuyScript : MonoBehaviour {

	public int EsaNO;
	public int EsaValue;

	public void BuyItem()
	{
		// Items 0 to 2 are bought SD.Husen_GL times in a row; sound, punch and the shortage
		// message fire only on the first pass, so running out partway ends silently.
		if (EsaNO < 3) 
		{
			for (int i = 0; i < SD.Husen_GL; i++) 
			{
				if (SD.rpoint >= EsaValue) 
				{
					SD.rpoint -= EsaValue;
					SD.EsaList_GL [EsaNO] ++;
					if (i < 1) 
					{
						SD.ClipList [ 19 ].acPlay ();
						iTween.PunchScale (this.gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0f, "time", 0.35f));
					}
					SetLabel ();
				} else {
					if (i < 1) 
					{ 
						SD.FOBJ.MessagePop2 ("雨のかけらが不足しています。"); 
					}
				}
			}
		} else {
			
			CheckIE ();
		}

	}
	public void BuySound()
	{

		if (SD.rpoint >= EsaValue) 
		{
			//音
			if( SD.EsaList_GL[6]==0 )
			{
				// Slot 6 is one-time: it needs a zero count, and after buying its count text is
				// set to 1 and the BuyBTNHutaS button is scaled into view.
				SD.rpoint -= EsaValue;
				SD.EsaList_GL [6] ++;
				SD.ClipList [ 19 ].acPlay ();
					iTween.PunchScale (this.gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0f, "time", 0.35f));
				SetLabel ();
				SD.EsaCountTextList_GL [6].text = "1";

				GameObject.Find("ESA_ITEMS/BuyBTNHutaS").transform.localScale=new Vector2(1,1);
			}else{
				SD.FOBJ.MessagePop2 ("既に入手済みです。" );
			}
		} else {
			SD.FOBJ.MessagePop2("雨のかけらが不足しています。");
		}
	}

	public void NYUSYU()
	{
		SD.FOBJ.MessagePop2 ("既に入手済みです。");
	}


	public void MoveItemStore()
	{
		// The guard and after-shop window are shown before the store view opens, and only while
		// SD.ERRORFLG is 0.
		if (SD.ERRORFLG == 0) 
		{
			SD.Guard_GL.SetActive (true);
			SD.AFTER_SHOP_WINDOW.SetActive (true);
			SD.AFTER_SHOP_WINDOW.transform.localScale = new Vector2 (1f, 1f);
			AppC.ItemStore.OpenItemStoreView();
		}
	} 
	public void CheckIE()
	{
		// crn snapshots the crystal balance; the cases compare against it but subtract from
		// SD.RPOINT_D, then save and refresh the crystal text.
		int crn = SD.RPOINT_D;
		if (EsaNO < 3) 
		{
			if (SD.rpoint >= EsaValue) 
			{
				SD.rpoint -= EsaValue;
				SD.EsaList_GL [EsaNO] ++;
				SD.ClipList [ 19 ].acPlay ();
				iTween.PunchScale (this.gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0f, "time", 0.35f));
				SetLabel ();
			} else {
				SD.FOBJ.MessagePop2 ("雨のかけらが不足しています。");
			}
		} else {
			switch (EsaNO) 
			{
				case 3:
						if (crn >= EsaValue) 
						{
							// A price of exactly 50 buys a pack of 10; any other price adds 1.
							if (EsaValue==50)
							{
								SD.EsaList_GL [EsaNO] +=10;
							}else{ 
								SD.EsaList_GL [EsaNO] ++; 
							}
							SD.RPOINT_D -= EsaValue;
							SD.SAVE_RPOINTD();
							SD.CR_TXT_GL.text = SD.RPOINT_D.ToString();
							iTween.PunchScale (this.gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0f, "time", 0.35f));
							SD.ClipList [ 19 ].acPlay ();
							SetLabel ();
							SD.CRTEXT_SET();
						} else {
							SD.FOBJ.MessagePop2 ("クリスタルが不足しています。");
						}
				break;
				case 4:
						// Items 4 and 5 are one-time: they need a zero count, and the failure
						// message tells ownership apart from a shortage.
						if (crn >= EsaValue && SD.EsaList_GL[EsaNO]==0) 
						{
							SD.EsaList_GL [EsaNO] ++;
							SD.RPOINT_D -= EsaValue;
							SD.SAVE_RPOINTD();
							SD.CR_TXT_GL.text = SD.RPOINT_D.ToString();
							SD.BuyAudio.Play();
							iTween.PunchScale (this.gameObject, iTween.Hash ("x", 0.33f, "y", 0.33f, "delay", 0f, "time", 0.35f));
							SetLabel ();
							SD.CRTEXT_SET();
						} else {
							if (SD.EsaList_GL [EsaNO] > 0) 
							{
								SD.FOBJ.MessagePop2 ("既に入手済みです。");
							} else 
							{
								SD.FOBJ.MessagePop2 ("クリスタルが不足しています。");
							}
						}
				break;
				case 5:
								if (crn >= EsaValue && SD.EsaList_GL[EsaNO]==0) 
								{
									SD.EsaList_GL [EsaNO] ++;
									SD.RPOINT_D -= EsaValue;
									SD.SAVE_RPOINTD();
									SD.CR_TXT_GL.text = SD.RPOINT_D.ToString();
									SD.BuyAudio.Play();
									iTween.PunchScale (this.gameObject, iTween.Hash("x", 0.33f, "y", 0.33f, "delay", 0f, "time", 0.35f));
									SetLabel();
									SD.CRTEXT_SET();
								} else {
										if (SD.EsaList_GL [EsaNO] > 0) 
										{
											SD.FOBJ.MessagePop2 ("既に入手済みです。");
										}
										else{
											SD.FOBJ.MessagePop2("クリスタルが不足しています。");
										}
									}
				break;
			}

		}
	}
	public void SetLabel()
	{
		SD.EsaCountTextList_GL [EsaNO].text = SD.EsaList_GL [EsaNO].ToString ();
		SD.RainText.text = SD.rpoint.ToString ();
		// ItemValueTXT_GL is updated only for items below 4.
		if (EsaNO < 4) 
		{
			SD.ItemValueTXT_GL [EsaNO].text = SD.EsaList_GL [EsaNO].ToString ();
		}



		SD.SAVE ();
	}
}
