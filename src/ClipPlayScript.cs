/*
 * Finds the AudioSource on the object named gname at Start; acPlay then plays clip ac once on it
 * at full volume.
 */
using UnityEngine;

public class ClipPlayScript : MonoBehaviour {

	public AudioClip ac;
	public string gname = string.Empty;

	private AudioSource aus;

	void Start () {
	
		// acPlay depends on this lookup having run first.
		aus = GameObject.Find (gname).GetComponent<AudioSource> ();
		
	}

	public void acPlay (){
	
		aus.PlayOneShot (ac, 1);
		

	}

}
