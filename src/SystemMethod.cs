/*
 * Returns the current hour, 0 to 23, from the device's local clock.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using System;

public class SystemMethod : MonoBehaviour {
	//時間確認
	public int HourGet(){
		var now = System.DateTime.Now;//日付から時間を取得する
		return now.Hour;
	}
}
