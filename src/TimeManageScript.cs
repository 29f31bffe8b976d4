/*
 * Reads and writes DateTime values in PlayerPrefs as strings of DateTime.ToBinary, and reports the
 * current UnbiasedTime as seconds, a 14-digit stamp or a weekday. SetTime stores the present
 * moment under "tkey". GetTime and GetSeconds read it back, falling back to now when nothing has
 * been stored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using System;

public class TimeManageScript : MonoBehaviour {
	DateTime simpleTimerEndTimestamp;
	DateTime unbiasedTimerEndTimestamp;
	// Use this for initialization
	void Awake () {
		simpleTimerEndTimestamp = ReadTimestamp("simpleTimer", System.DateTime.Now.AddSeconds(60));
		unbiasedTimerEndTimestamp = ReadTimestamp("unbiasedTimer", UnbiasedTime.Instance.Now().AddSeconds(60));
	}

	//時間保存とってくるやつ
	System.DateTime ReadTimestamp(string key, System.DateTime defaultValue) {
		// A missing key yields "0", which returns defaultValue; a stored string that is not an
		// integer makes Convert.ToInt64 throw.
		var binary = System.Convert.ToInt64 (PlayerPrefs.GetString(key, "0"));
		if (binary == 0) {
			return defaultValue;
		} else {
			return System.DateTime.FromBinary(binary);
		}
	}
	//時間保存するやつ
	void WriteTimestamp(string key, System.DateTime time) {
		PlayerPrefs.SetString(key, time.ToBinary().ToString());
	}

	//経過時間
	public string GetTime(){
		DateTime now = UnbiasedTime.Instance.Now();
		DateTime savedTime = ReadTimestamp("tkey", now);//読み込む部分
		return savedTime.ToString ("yyyyMMddHHmmss");
	}
	//経過時間測れる君
	public long GetSeconds(){
		DateTime now = UnbiasedTime.Instance.Now();
		// Before any SetTime the fallback is now, so the elapsed difference starts at zero.
		DateTime savedTime = ReadTimestamp("tkey", now);//読み込む部分
		// Subtracting this from GetSecondsNow gives time away.
		return savedTime.Ticks / TimeSpan.TicksPerSecond;
	}

	//曜日取得
	public int DayGet(){
		var now = UnbiasedTime.Instance.Now();//日付から時間を取得する
		// DayOfWeek runs from 0 for Sunday to 6 for Saturday.
		return (int)now.DayOfWeek;//すごいな！曜日取れた！
	}

	//曜日取得ゲームオーバーの時の演出用buff
	public int DayGetBUFF(){
		var now = System.DateTime.Now;//日付から時間を取得する
		return (int)now.DayOfWeek;
	}
		
	//時間取得秒数変換
	public long GetSecondsNow(){
		DateTime now = UnbiasedTime.Instance.Now();
		return now.Ticks / TimeSpan.TicksPerSecond;
	}
	public string GetTimeNOW(){
		DateTime now = UnbiasedTime.Instance.Now();
		return now.ToString ("yyyyMMddHHmmss");
	}

	//なおかつ、時間を保存したりするやつ
	public void SetTime(){
		DateTime now = UnbiasedTime.Instance.Now();
		WriteTimestamp("tkey", now);
	}

}
