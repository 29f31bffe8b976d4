/*
 * Exit confirmation: SetActiveOK shows the guard and the dialog, and NG hides them. OK sets
 * SD.ENDFLG, then quits the application after 0.7 seconds.
 */
using UnityEngine;
using System.Collections;

public class GameExitBtnScript : MonoBehaviour {

	public void SetActiveOK() {
		
		SD.Guard_GL.SetActive(true);
		SD.ExitWindow.SetActive(true);
		
	}

	public void OK (){
				
		SD.ENDFLG = true;
		
		StartCoroutine (EndDelay ());
		
	}
	
	public IEnumerator EndDelay(){
		
		yield return new WaitForSeconds (0.7f);
		
		Application.Quit ();
		
	}
	
	public void NG () {
		
		SD.Guard_GL.SetActive (false);
		SD.ExitWindow.SetActive (false);
		
	}
	
}
