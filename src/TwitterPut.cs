/*
 * Takes a screenshot, waits for it to be written, then hands a fixed message, SD.AppURL and the
 * image path to SocialConnector.Share.
 */
using UnityEngine;
using System.Collections;

public class TwitterPut : MonoBehaviour
{
	public string TwStr = string.Empty;

	/// <summary>
	/// twitter用の関数
	/// </summary>
	public void TwitterClicks()
	{
		// Runs as a coroutine so the share can wait for the capture without blocking the frame.
		StartCoroutine(Shares());
	}

	/// <summary>
	/// シェア処理
	/// </summary>
	private IEnumerator Shares()
	{
		string Items = string.Empty;
		string pname = string.Empty;
		string lbuff = string.Empty;
		int rand = 999;
		// The number is fixed, so every share writes and reuses the same file name.
		lbuff = "sc" + rand.ToString() + ".jpg";

		pname = Application.persistentDataPath + "/" + lbuff;
		ScreenCapture.CaptureScreenshot(lbuff);

		// Lets the capture finish writing before the path is shared.
		yield return new WaitForSeconds(1.5f);

		Items = "雨の放置ゲーム #つれづれ。";
		SocialConnector.Share(Items, SD.AppURL, pname);
	}
}
