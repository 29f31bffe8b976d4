/*
 * Eight seconds after SD.StartFlg turns on, fades the hBonus text over twenty 0.05-second steps,
 * then destroys this object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class BonusDeleteScript : MonoBehaviour 
{
	bool aflg=false;
	Text mycl;

	float times=8f;

	void Start()
	{
		mycl = GameObject.Find("hBonus").GetComponent<Text> ();
	}



	void Update()
	{
		if(aflg==false)
		{
			if( SD.StartFlg )
			{
				times -= Time.deltaTime ;
				if( times<0f )
				{
					aflg=true;
					StartCoroutine (del ());
				}
			}
		}
	}

	public IEnumerator del()
	{
		// Alpha drops by 0.05 per step, from 1 down to 0.05 at i = 19, before the object is
		// destroyed.
		for (int i = 0; i < 20; i++) 
		{
			mycl.color = new Color (mycl.color.r, mycl.color.g, mycl.color.b, 1f - i * 0.05f);
			yield return new WaitForSeconds (0.05f);
		}

		Destroy (this.gameObject);
	}
}
