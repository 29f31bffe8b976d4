/*
 * Holds the data for one spawn point: its area and point numbers, position, character and element,
 * pop flag and time, and food element.
 */
using UnityEngine;


public class POINT_CLASS : MonoBehaviour {
    public int EREA_NO = 0; //オブジェクトのエリアNO
    public int POINT_NO = 0;    //ポイントNO
    public float POSX;
    public float POSY;
    public int CHAR_NO;
    public int CHAR_ELEM;
    public int POP_FLG;
    public float POP_TIME;
    public int ESA_ELEM;

    public POINT_CLASS( int ereano , int pointno ,float posx , float posy , int charno , int charelem , int popflg , float POP_TIME , int esa_elem)
	{

       EREA_NO = ereano;
       POINT_NO = pointno;
       POSX = posx;
       POSY = posy;
       CHAR_NO = charno;
       CHAR_ELEM = charelem;
       POP_FLG = popflg;
       // this. is needed here because the POP_TIME parameter has the same name as the field.
       this.POP_TIME = POP_TIME;
       this.ESA_ELEM = esa_elem;

	}
    //コンストラクタ
    public POINT_CLASS()
    {
        // The parameterless constructor leaves every field at its default except POP_TIME, which
        // starts at 999999.
        POP_TIME = 999999;
    }
}
