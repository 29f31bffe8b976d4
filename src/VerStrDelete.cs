/*
 * Fades out and destroys its own object once SD.StartFlg has been true for about eight seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class VerStrDelete : MonoBehaviour
{
	private bool aflg = false;
	private Text txbuff;
	private CanvasGroup cg;
	private float times = 8.0f;

	private void Start()
	{
		txbuff = GameObject.Find("VerGetStr").GetComponent<Text>();
		cg = GameObject.Find("VerGetStr").GetComponent<CanvasGroup>();
	}

	private void Update()
	{
		// Setting aflg stops the countdown and keeps the fade from starting twice.
		if(!aflg && SD.StartFlg)
		{
			times -= Time.deltaTime;
			if (times < 0.0f && !aflg)
			{
				aflg = true;
				StartCoroutine(del());
			}
		}
	}

	public IEnumerator del()
	{
		for (int i = 0; i < 20; ++i)
		{
			// Alpha goes 1.0, 0.95 … down to 0.05 across twenty 0.05-second steps, about one
			// second in all.
			cg.alpha = 1.0f - (i * 0.05f);
			yield return new WaitForSeconds(0.05f);
		}
		Destroy(gameObject);
	}

}
