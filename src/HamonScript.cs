/*
 * Sets this object's Animator playback speed from time when it starts; the default is 0.2.
 */
using UnityEngine;

public class HamonScript : MonoBehaviour {
	
	public float time = 0.2f;
	
	void Start () {
		
		gameObject.GetComponent < Animator > ().speed = time;
		
	}

}
