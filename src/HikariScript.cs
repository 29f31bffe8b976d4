/*
 * A collectible light. While no menu is open and placement mode is off, holding the mouse over its
 * collider pays a random rain-fragment reward scaled by area level, counts it and destroys the
 * light. It also destroys itself once its lifetime, taken from SD.HD_TIME, runs out.
 */
using UnityEngine;
using UnityEngine.UI;

public class HikariScript : MonoBehaviour {

	private GameObject myGo;
	private GameObject EsaEF;

	private int ib;
	private float fb;

	/// <summary>
	/// Overwritten from SD.HD_TIME in Start; 40 applies only before that.
	/// </summary>
	private float d_time = 40f;
	
	void Start () {
	
		myGo = gameObject;

		d_time = SD.HD_TIME;

	}
	
	void Update () {
	
		if (SD.MenuOpenFlg == false && SD.CIRCLE_FLG_GL == false) {    //メニュー画面が出ていないとき、及びサークル状態でない時に生き物をクリック可能

			// GetMouseButton is true on every frame the button is held, so dragging onto the light
			// also collects it.
			if (Input.GetMouseButton (0)) {

				Vector2 v = Camera.main.ScreenToWorldPoint (Input.mousePosition);

				Collider2D c2d = Physics2D.OverlapPoint (v);        

				// Matched by name against the single collider OverlapPoint returns, so another
				// object with the same name would also match.
				if (c2d != null && myGo.name == c2d.name) {         

					SD.AmenokakeraAudio.Play();

					// The base is 3 to HikariGetC_GL inclusive; at area level 2, a roll of 9 gives
					// 9*1.1 = 9.9, floored to 9.
					ib = Random.Range (3, SD.HikariGetC_GL + 1);

					fb = ib * (1f + (SD.AREA_LV_LIST_GL [SD.AreaNO_GL] * 0.05f));//倍率変化
					
					ib = Mathf.FloorToInt (fb);
					
					SD.rpointbuff += ib;

					SD.AllShine ++;

					RpointAnim (ib, Input.mousePosition.x, Input.mousePosition.y);    //エフェクトとRクリポポップアップの処理

					Destroy (gameObject);

				} 

			}

		}

	}

	void FixedUpdate () {

		// Time.deltaTime inside FixedUpdate returns the fixed step, so the countdown runs in
		// seconds.
		d_time -= Time.deltaTime;

		if (d_time < 0) {
			
			Destroy (gameObject);
			
		}
		
	}
	
	public void RpointAnim(int ibuff, float x, float y) {
		
		EsaEF = Instantiate (SD.RPOINT_POPMES, new Vector2 (x+10f, y), Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
			EsaEF.transform.FindChild ("txt").GetComponent<Text> ().text = "+" + ibuff.ToString ();
			
		} 
		
		EsaEF = Instantiate (SD.GetEffect_GL, new Vector2 (x, y), Quaternion.identity) as GameObject;
		if (EsaEF != null) {
			
			EsaEF.transform.SetParent(GameObject.Find("EFGROUP").transform);
			
		} 
		
	}

}
