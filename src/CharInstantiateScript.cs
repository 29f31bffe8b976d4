/*
 * Spawns characters at one field point: Start binds the point entry and character list for areano
 * and restores a saved character, and Update counts down the point's POP_TIME, then picks a
 * character number and a rarity. POP_CHAR instantiates the prefab, names it so CharTapScript can
 * parse it, places and scales it, and marks the point filled with POP_FLG 2 before calling
 * SD.AREA_PLACEMENT_SAVE.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharInstantiateScript : MonoBehaviour 
{
	/// <summary>
	/// World position of the point marker; each spawn is jittered up to 0.2 around it.
	/// </summary>
	float posx = -1f;
	float posy = -1f;
	public int areano;
	public int pointno;
	GameObject gobuff;

									List<POINT_CLASS> lpcIns;
									POINT_CLASS pc;
    float ScaleXD;
    float ScaleYD;
    bool popokflg = false;
    //エリア別配置キャラリスト
    List<int> mylist;
	void Start()
	{
        //配置情報リストを配置コード　文字情報を参照
        lpcIns = new List<POINT_CLASS>();
        pc = new POINT_CLASS();
        mylist = new List<int>();
        // Any areano outside 0 to 4 leaves lpcIns empty, so the index on the next line throws.
        switch (areano) {
		case 0:lpcIns = SD.PointList1_GL; mylist = SD.A_CHARNO_LIST1; break;
		case 1:lpcIns = SD.PointList2_GL; mylist = SD.A_CHARNO_LIST2; break;
		case 2:lpcIns = SD.PointList3_GL; mylist = SD.A_CHARNO_LIST3; break;
		case 3:lpcIns = SD.PointList4_GL; mylist = SD.A_CHARNO_LIST4; break;
		case 4:lpcIns = SD.PointList5_GL; mylist = SD.A_CHARNO_LIST5; break;
		default: break;
		}
        pc = lpcIns[pointno];

        // Marker paths are one-based: areano 0, pointno 2 looks up Field1/Point/P3.
        posx = GameObject.Find("Field" + (areano+1).ToString() + "/Point/P" + (pointno+1).ToString()).transform.position.x;
        posy = GameObject.Find("Field" + (areano + 1).ToString() + "/Point/P" + (pointno + 1).ToString()).transform.position.y;
        // A POP_FLG of 2 means a character was saved here; it is recreated with sflg true, so it
        // appears even when another area is shown, with no sound or shine.
        if (lpcIns[pointno].POP_FLG == 2) { POP_CHAR(lpcIns[pointno].CHAR_NO, lpcIns[pointno].CHAR_ELEM, Random.Range(1, 999999), 0, true); }
        // Scale offsets are chosen by this spawner's area; areas 2 and 3 keep offset 0.
        switch (areano){
            case 0:
                switch (pointno) {
                    case 0:ScaleXD = 0.21f;ScaleYD = 0.21f;break;
                    case 1:ScaleXD = -0.05f;ScaleYD = -0.05f;break;
                    case 2:ScaleXD = 0.13f;ScaleYD = 0.13f;break;
                    case 3:ScaleXD = 0.18f;ScaleYD = 0.18f;break;
                    case 4:ScaleXD = 0.25f;ScaleYD = 0.25f;break;
                }
            break;
            case 1:
                switch (pointno) {
                    case 0:ScaleXD = 0.25f;ScaleYD = 0.25f;break;
                    case 1:ScaleXD = 0.12f;ScaleYD = 0.12f;break;
                    case 2:ScaleXD = 0.1f;ScaleYD = 0.1f;break;
                    case 3:ScaleXD = -0.21f;ScaleYD = -0.21f;break;
                    case 4:ScaleXD = 0.21f;ScaleYD = 0.21f;break;
                }
            break;
            case 4:
                switch (pointno) {
                    case 0:ScaleXD = 0.21f;ScaleYD = 0.21f;break;
                    case 1:ScaleXD = 0.1f;ScaleYD = 0.1f;break;
                    case 2:ScaleXD = 0.11f;ScaleYD = 0.11f;break;
                    case 3:ScaleXD = -0.15f;ScaleYD = -0.15f;break;
                    case 4:ScaleXD = 0.18f;ScaleYD = 0.18f;break;
                }
            break;
        }
    }
	void Update()
	{

		if (SD.StartFlg) 
		{
            if (pc.POP_FLG == 1)
            {
                // The countdown runs only while POP_FLG is 1; a filled point (2) stops it.
                pc.POP_TIME -= Time.deltaTime;
                SD.TIME_VALUE_UPDATE();
                if (pc.POP_TIME <= 0f && pc.POP_FLG == 1)
                {
                    // wr is a random tag put into the object name; ra starts as an index below
                    // mylist.Count and is reshaped per area into the character number used by
                    // CN_GL and POP_CHAR.
                    int wr = Random.Range(1, 999999);
                    int ra = Random.Range(0, mylist.Count);
                    switch (areano)
                    {
                        case 0:
                            // In area 0, point 3 only gets character 1 or 2, and other points turn
                            // those two into 0.
                            if (pointno == 3)
                            {
                                int ct = Random.Range(0, 2);
                                if (ct == 0) { ra = 1; } else { ra = 2; }
                            }
                            else { if (ra == 1 || ra == 2) { ra = 0; } }
                            break;
                        case 1:
                            if (pointno == 0) { if (ra == 8 || ra == 12) { int acx = Random.Range(0, 2); if (acx == 0) { ra = 9; } else { ra = 0; } } }
                            if (pointno == 1) { if (ra == 8 || ra == 12 || ra == 2) { int acx = Random.Range(0, 2); if (acx == 0) { ra = 7; } else { ra = 4; } } }
                            if (pointno == 4) { if (ra == 8 || ra == 12 || ra == 2) { int acx = Random.Range(0, 2); if (acx == 0) { ra = 7; } else { ra = 11; } } }
                            // Weather gates: 12 survives only when SD.WEATHER is 3 and 9 only when
                            // it is 0; otherwise they fall back to 0.
                            if (SD.WEATHER != 3) { if (ra == 12) { ra = 0; } }
                            if (SD.WEATHER != 0) { if (ra == 9) { ra = 0; } }
                            break;
                        case 2:
                            // In area 2, point 1 draws only from 13, 15 and 17; points 0 and 4
                            // turn 8, 12, 13, 15 and 17 into 9 or 0, and other points turn 15 into
                            // 14.
                            if (pointno == 0 || (pointno == 4)) { if (ra == 8 || ra == 12 || ra == 13 || ra == 15 || ra == 17) { int acx = Random.Range(0, 2); if (acx == 0) { ra = 9; } else { ra = 0; } } }
                            if (pointno != 1) { if (ra == 15) { ra = 14; } } else { int acx = Random.Range(0, 3); if (acx == 0) { ra = 13; } if (acx == 1) { ra = 15; } if (acx == 2) { ra = 17; } }
                            if (pointno == 2 && ra == 0) { ra = 3; }
                            if (ra == 2) { ra = 1; }
                            if (ra == 12) { ra = 0; }
                            break;
                        case 3:
                            // Area 3 rerolls a 4 once, then maps slots 0 to 4 onto characters 7,
                            // 17, 18, 19 and 20.
                            if (ra == 4) { ra = Random.Range(0, mylist.Count); }
                            switch (ra)
                            {
                                case 0: ra = 7; break;
                                case 1: ra = 17; break;
                                case 2: ra = 18; break;
                                case 3: ra = 19; break;
                                case 4: ra = 20; break;
                            }
                            break;
                        case 4:
                            // Area 4 maps slots 0 to 5 onto 4, 5, 6, 14, 20 and 21; 20 is kept for
                            // point 3 only and 21 for point 4 only.
                            switch (ra)
                            {
                                case 0: ra = 4; break;
                                case 1: ra = 5; break;
                                case 2: ra = 6; break;
                                case 3: ra = 14; break;
                                case 4: ra = 20; break;
                                case 5: ra = 21; break;
                            }
                            if (ra == 20 && pointno != 3) { ra = 4; }
                            if (ra == 21 && pointno != 4) { ra = 6; }
                            break;
                    }
                    int rr = 0;
                    int k = 0;
                    int s = 22;
                    int ss = 45;
                    // Rarity odds rise with SD.CN_GL[ra]: s = 22 - CN/8 with floor 14, ss = 45 -
                    // CN/18 with floor 27. With CN 40, s is 17 and ss is 43, so rarity 1 comes at
                    // 1 in 17 and rarity 2 at 1 in 43; a rarity 2 roll overrides 1.
                    k = SD.CN_GL[ra] / 8;
                    s = s - k;
                    if (s <= 14) { s = 14; }
                    k = SD.CN_GL[ra] / 18;
                    ss = ss - k;
                    if (ss <= 27) { ss = 27;}
                    int rm = Random.Range(0, s);
                    if (rm == 1)
                    {
                        rr = 1;
                    }


                    rm = Random.Range(0, ss);
                    if (rm == 1)
                    {
                        rr = 2;
                    }
                    POP_CHAR(ra, rr, wr, 1, false);
                    SD.EsaUpdate();
                    SD.AREA_PLACEMENT_SAVE();
                }
            }
		}

	}

    //ポップしようとしているエリアと同一かをチェック
    public void POP_CHAR(int CharNo_p,int rareno_p,int windowrange_p ,int sound,bool sflg)
    {
        // Spawns only if this point's area is on screen or sflg forces a restore; rareno_p 0, 1 or
        // 2 picks CharList_GL, CharListR_GL or CharListL_GL.
        popokflg = false;
        if (SD.AreaNO_GL == areano || sflg == true)
        {
			popokflg = true;
			SD.PopActFlg =true;//アクションを起こしたフラグ
			switch (rareno_p)
			{
				case 0:
					gobuff = (GameObject)Instantiate (SD.CharList_GL [CharNo_p].CharGo, new Vector2 (0f, 0f), Quaternion.identity);
			break;
				case 1:
					gobuff = (GameObject)Instantiate (SD.CharListR_GL [CharNo_p].CharGo, new Vector2 (0f, 0f), Quaternion.identity);
			break;
				case 2:
					gobuff = (GameObject)Instantiate (SD.CharListL_GL [CharNo_p].CharGo, new Vector2 (0f, 0f), Quaternion.identity);
			break;
			}

		} else {
            // A skipped spawn leaves the point at POP_FLG 1 and resets POP_TIME to 2, so Update
            // retries two seconds later.
            popokflg = false;
        }

        if (popokflg)
        {
            //データに書き込み
            pc.CHAR_NO = CharNo_p;  
            pc.CHAR_ELEM = rareno_p;
            gobuff.transform.SetParent(  GameObject.Find("char"+areano.ToString()).transform  );
            // Name layout is rarity digit, character name, wr, underscore, point number;
            // CharTapScript reads the first character as rarity and the last as the point, so
            // rareno 1 at point 3 gives a name starting 1 and ending _3.
            gobuff.name = rareno_p.ToString() + SD.CharList_GL[CharNo_p].CharName + windowrange_p.ToString() + "_" + pointno.ToString();

            // Integer Random.Range excludes the maximum, so dirr is -1 or 0: -1 keeps the facing,
            // 0 mirrors it with a negative x scale.
            int dirr = UnityEngine.Random.Range(-1, 1);
            float zx = UnityEngine.Random.Range(-0.2f, 0.2f);//位置調整
            float zy = UnityEngine.Random.Range(-0.2f, 0.2f);//位置調整
            gobuff.transform.position = new Vector2(posx + zx, posy + zy);
            float s = SD.CharList_GL[CharNo_p].CharSize;
            // Scale is CharSize + offset + (CHAR_S_GL - 0.5); CharSize 1, offset 0.21 and
            // CHAR_S_GL 0.5 give 1.21.
            float z = SD.CHAR_S_GL - 0.5f;
            //***大きさ***
            if (dirr == -1)
            {
                gobuff.transform.localScale = new Vector2(s + ScaleXD + z, s + ScaleYD + z);
            }
            else
            {
                //反転
                gobuff.transform.localScale=new Vector2( ( s + ScaleXD + z)*-1, s + ScaleYD + z );
            }
            GameObject go = null;
            // Shine effects appear only for live spawns, ShineGo for rarity 0 and ShineGoL
            // otherwise; they sit on the canvas, so the position is converted to screen space, and
            // the pop sound needs both an effect and sound 1.
            if (sflg == false)
            {
                if (rareno_p == 0) { go = (GameObject)Instantiate(SD.ShineGo, new Vector2(gobuff.transform.position.x, gobuff.transform.position.y), Quaternion.identity); }
                else { go = (GameObject)Instantiate(SD.ShineGoL, new Vector2(gobuff.transform.position.x, gobuff.transform.position.y), Quaternion.identity); }
            }
            if (go != null)
            {
                go.transform.SetParent(SD.CanvasGO_GL.transform);
                go.transform.position = Camera.main.WorldToScreenPoint(go.transform.position);
                if (sound == 1) { GameObject.Find("PopAudio").GetComponent<ClipPlayOneShot>().PlayOneShotA(); }
            }
            //キャラ配置情報を更新
            pc.POP_FLG = 2;
            pc.POP_TIME = 100000000f;
            SD.AREA_PLACEMENT_SAVE();
        }
        else { pc.POP_TIME = 2f; }
    }

}
