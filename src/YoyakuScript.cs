/*
 * Checks an entered code against SD.CODES and, while SD.CF is 0, grants the item and point rewards
 * once, sets SD.CF to 1 and saves.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class YoyakuScript : MonoBehaviour
{
	//決定
	public void SubmitFunc()
	{
		string sbuff = GameObject.Find("CodeInput/Text").GetComponent<Text>().text;

		// The comparison is exact and case-sensitive.
		if (sbuff == SD.CODES)
		{
			if(SD.CF == 0)
			{
				//フィルタリング解除
				SD.Guard_GL.SetActive(false);
				//全クローズ
				SD.CodeWindow.transform.localScale = new Vector2(0,0);
				// Scaling to zero hides the window and icon at once, and EndIE deactivates the
				// window a second later.
				GameObject.Find("CodeIcon").transform.localScale = new Vector2(0,0);
				//処理
				SD.EsaList_GL[3] += 50;
				SD.rPpoint += 2000;
				SD.ESA_LIST_UPDATE();
				// Set before SAVE so the stored state includes the change, and later valid entries
				// reach the else branch.
				SD.CF = 1;
				SD.SAVE();
				//メッセージ表示
				SD.FOBJ.MessagePop2("プレミアムエサx50 クリスタルのかけらx2000");
				SD.AmenokakeraAudio.Play();
				StartCoroutine(EndIE());
			}
			else
			{
				SD.FOBJ.MessagePop2("既に取得済みです。");
				
			}
		}
		else
		{
			SD.FOBJ.MessagePop2("コードに誤りがあります。");
		}
	}

	public IEnumerator EndIE()
	{
		yield return new WaitForSeconds(1.0f);
		SD.CodeWindow.SetActive(false);
	}

	//予約コードウィンドウ
	public void YW_Open()
	{
		// The guard object is switched on and off together with the window.
		SD.Guard_GL.SetActive(true);
		SD.CodeWindow.SetActive(true);
	}
	
	//閉じる
	public void Close()
	{
		SD.Guard_GL.SetActive(false);
		SD.CodeWindow.SetActive(false);
	}
}
