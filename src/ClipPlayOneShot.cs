/*
 * Plays the assigned clip once through the shared SD.PopAudio source at volume 1.2.
 */
using UnityEngine;

public class ClipPlayOneShot : MonoBehaviour {
	
	public AudioClip acp;
	
	public void PlayOneShotA (){
		
		SD.PopAudio.PlayOneShot (acp, 1.2f);
		
	}
	
}
