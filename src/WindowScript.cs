/*
 * Slides the window named WindowName on screen or off screen with iTween, and keeps SD.MenuOpenFlg
 * and two shared objects in step with it.
 */
using UnityEngine;

public class WindowScript : MonoBehaviour
{
	public string WindowName = string.Empty;

	/// <summary>
	/// メニューがオブジェクト内に表示されてくるときの動き
	/// </summary>

	public void LeftMove()
	{
		//メニューが非表示で
		if (!SD.MenuOpenFlg && SD.StartFlg)
		{
			SD.MenuAnimCache.SetActive(true);
			SD.PICGuard.SetActive(true);

			//キャッシュ
			var GO = GameObject.Find(WindowName);
			// For example, a screen 1080 wide moves the window to x = 580.
			iTween.MoveTo(
				GO, iTween.Hash(
				"x", Screen.width/2 + 40.0f, "time", 0.1f, "delay", 0.0f
				)
			);
			iTween.PunchScale(
				GO, iTween.Hash(
				"x", 0.11f, "y", 0.11f, "delay", 0.1f, "time", 0.3f
				)
			);
			// Opens the first menu tab each time the window appears.
			GameObject.Find("MBTN_1").GetComponent<MenuBtnClickScript>().Clicks();
			SD.MenuOpenFlg = true;
		}
	}

	
	/// <summary>
	/// メニューが画面外に移動するときの動き
	/// </summary>
	public void RightMove()
	{
		//キャッシュ
		var GO = GameObject.Find(WindowName);
		iTween.PunchScale(
			GO, iTween.Hash(
			"x", 0.1f, "y", 0.1f, "delay", 0.1f, "time", 0.2f
			)
		);
		// The long delay lets the punch play before the window leaves for the far x position.
		iTween.MoveTo(
			GO, iTween.Hash(
			"x", 8500.0f, "time", 0.7f, "delay", 0.3f
			)
		);
		
		// The flags and objects change right away, before the slide has finished.
		SD.MenuOpenFlg = false;

		SD.MenuAnimCache.SetActive(false);
		SD.PICGuard.SetActive(false);
	}


}
