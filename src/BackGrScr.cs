/*
 * After setup, pausing stores GetSecondsNow in SD.OUT_T; resuming passes the positive difference
 * of the two readings to SD.HOUTI_BONUS.
 */
using UnityEngine;

public class BackGrScr : MonoBehaviour 
{


	void OnApplicationPause(bool pauseStatus) 
	{
		if (SD.SETUPOKFLG == 1) 
		{
			if (pauseStatus == true) 
			{
				SD.OUT_T = SD.FOBJ.GetComponent<TimeManageScript> ().GetSecondsNow ();
			} else {
				SD.BACK_T = SD.FOBJ.GetComponent<TimeManageScript> ().GetSecondsNow ();
				long ab = SD.BACK_T - SD.OUT_T;
				if (ab > 0) 
				{	
					SD.HOUTI_BONUS (ab,1);
				}
			}
		}
	}

}
