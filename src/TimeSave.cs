/*
 * Once SD.StartFlg is set, saves the current time through TimeManageScript.SetTime every five
 * seconds, unless SD.ENDFLG is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class TimeSave : MonoBehaviour {
	 float times = 5;
	float MaxTimes= 5;
	void Update () {
		if (SD.StartFlg) {
			times -= Time.deltaTime;
			if (times < 0 && !SD.ENDFLG) {
				times = MaxTimes;
				SD.FOBJ.GetComponent<TimeManageScript> ().SetTime ();
			}
		}
	}
}
