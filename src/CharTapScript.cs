/*
 * Turns a held pointer over a character into a popup: the collider under the pointer is matched by
 * name, then a GetBTN window is built from the name's first and last characters and the character
 * is destroyed.
 */
using UnityEngine;

public class CharTapScript : MonoBehaviour 
{
	GameObject myGo;
	public int charno;

	void Start () 
	{
		myGo = this.gameObject;
	}


	void Update () 
	{
		// Taps are ignored while the menu or circle flag is set; GetMouseButton fires on every
		// held frame, but the first popup destroys this object.
		if (SD.MenuOpenFlg == false && SD.CIRCLE_FLG_GL==false) 
		{
			if (Input.GetMouseButton (0)) 
			{

				Vector2 ray = Camera.main.ScreenToWorldPoint (Input.mousePosition);
				Collider2D col = Physics2D.OverlapPoint (ray);
				if (col != null) 
				{
					if (myGo.name == col.name) 
					{
						PopupWindows ();
					}
				}
			}
		}
	}
		
	public void PopupWindows()
	{
		if (SD.StartFlg == true) 
		{
				GameObject goa = (GameObject)Instantiate (SD.WGO_GL, new Vector2 (myGo.transform.position.x + 0.5f, myGo.transform.position.y), Quaternion.identity);
				if (goa != null) 
				{
					goa.transform.SetParent (SD.LEAF_LIST [SD.AreaNO_GL].transform);
				goa.transform.position = Camera.main.WorldToScreenPoint (goa.transform.position);
				goa.transform.localScale = new Vector2 (1.05f,1.05f);
				int rn = Random.Range (0, 99999);
				// The random suffix gives the window a name GameObject.Find can locate for the
				// label and button lookups below.
				goa.name = "GetBTN" + rn.ToString ();
                // The last name character is the point number and the first is the rarity, which
                // picks the list the shown name comes from.
                goa.GetComponent<GetBtnScript>().popno = int.Parse(this.gameObject.name.Substring(this.gameObject.name.Length - 1, 1));
					string elem = myGo.name.Substring (0, 1);

				if (elem=="0") { GameObject.Find (goa.name + "/LeafImg/charnametext").GetComponent<UnityEngine.UI.Text> ().text = SD.CharList_GL [charno].CharName;} 
				else if(elem=="1"){ GameObject.Find (goa.name + "/LeafImg/charnametext").GetComponent<UnityEngine.UI.Text> ().text = SD.CharListR_GL [charno].CharName;}
				else if(elem=="2"){ GameObject.Find (goa.name + "/LeafImg/charnametext").GetComponent<UnityEngine.UI.Text> ().text = SD.CharListL_GL [charno].CharName;}

				goa.GetComponent<GetBtnScript>().charelem = int.Parse(elem);
                goa.GetComponent<GetBtnScript>().charno = charno;
			}
				GameObject.Find (goa.name).GetComponent<UnityEngine.UI.Button> ().enabled = false;
				iTween.PunchScale (goa, iTween.Hash ("x",0.45f,"y",0.45f, "delay",0f, "time",0.2f));
				GameObject.Find (goa.name).GetComponent<UnityEngine.UI.Button> ().enabled = true;
				Destroy (this.gameObject);
		}
	}

}
