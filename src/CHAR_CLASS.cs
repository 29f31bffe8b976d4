/*
 * Holds one character's number, name, rain value, time zone, pop day, size and prefab; the spawner
 * reads CharGo, CharName and CharSize from SD's lists of these.
 */
using UnityEngine;

public class CHAR_CLASS : MonoBehaviour
{
	public int CharNo;
	public string CharName;
	public int CharRainValue;
	public int CharTimeZone;
	public int CharPopDay;
	public float CharSize;
	public GameObject CharGo;

	public CHAR_CLASS(int charno, string charname, int charrainvalue, int chartimezone, int charpopday, float charsize, GameObject go)
	{
		CharNo = charno;
		CharName = charname;
		CharRainValue = charrainvalue;
		CharTimeZone = chartimezone;
		CharPopDay = charpopday;
		CharSize = charsize;
		CharGo = go;
	}
}
