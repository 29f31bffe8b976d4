using UnityEngine;
using UnityEngine.UI;

public class ShineEffectScript : MonoBehaviour {
	/// <summary>
	/// Seconds left before this effect object destroys itself.
	/// </summary>
	public float Times = 0.75f;	//経過時間
	// Update is called once per frame
	void Update () {
		
		Times -= Time.deltaTime; //Time.deltaTimeで経過時間を計算

		if (Times < 0.0f) {
			Destroy (this.gameObject);
		}
	}
}
