/*
 * Closes the start window by hiding it together with the guard object behind it.
 */
using UnityEngine;

public class GameStartScript : MonoBehaviour {

	public void Close() {
	
		SD.Guard_GL.SetActive (false);
		SD.GameStart_GL.SetActive (false);

	}

}
