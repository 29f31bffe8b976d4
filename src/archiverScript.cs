/*
 * Opens the address held in SD.TAPWORLD_URL via Application.OpenURL.
 */
using UnityEngine;

public class archiverScript : MonoBehaviour 
{
	public void TapWorld()
	{
        Application.OpenURL( SD.TAPWORLD_URL );
	}
}
