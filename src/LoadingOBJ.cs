/*
 * Loads the "title" scene as soon as this object starts, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using AppCircle.Billing.DTO;
using AppCircle.Billing.Kits.Gameplay;

public class LoadingOBJ : MonoBehaviour {
	

	// Use this for initialization
	void Start ()
	{
        SceneManager.LoadScene("title");
	}

}
