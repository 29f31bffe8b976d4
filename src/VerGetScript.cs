/*
 * Downloads the text at SD.VGURL and, when it contains "ver", shows it with SD.NOW_VER on the
 * VerGetStr label.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class VerGetScript : MonoBehaviour
{

	void Start()
	{
		StartCoroutine(VerGetIE());

	}

	public IEnumerator VerGetIE()
	{
		// wwwへWebページのURLを指定
		WWW www2 = new WWW(SD.VGURL);

		// 接続終了まで待機  
		yield return www2;

		string sbuff = www2.text;
		// Any other reply, including an empty one, leaves the label unchanged.
		int s = sbuff.IndexOf("ver");
		if (s > -1)
		{
			sbuff = sbuff.Replace(";", string.Empty);
			GameObject.Find("VerGetStr").GetComponent<Text>().text = "現在のVER：" + SD.NOW_VER + "\n最新のVER：" + sbuff;
		}

	}

}
