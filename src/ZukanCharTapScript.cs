/*
 * Fills the shared name and detail labels for entry ZNO in one of three character lists chosen by
 * CNO, or blanks them when that entry's count is zero.
 */
using UnityEngine;

public class ZukanCharTapScript : MonoBehaviour
{
	public int ZNO = 0, CNO = 0;

	private bool ngflg = false;

	public void ZCharTap()
	{
		ngflg = false;

		// A CNO outside 0–2 matches no case, so the labels show whatever SD.ZCNAME_GL and
		// SD.ZCDETAIL_GL already hold.
		switch(CNO)
		{
		case 0:
			if(SD.CN_GL[ZNO] > 0)
			{
				SD.ZCNAME_GL = SD.CharList_GL[ZNO].CharName;
				SD.ZCDETAIL_GL = SD.CharDetailListN_GL[ZNO];
			}
			else ngflg = true;
			break;

		case 1:
			if(SD.CR_GL[ZNO] > 0)
			{
				SD.ZCNAME_GL = SD.CharListR_GL[ZNO].CharName;
				SD.ZCDETAIL_GL = SD.CharDetailListR_GL[ZNO];
			}
			else ngflg = true;
			break;

		case 2:
			if(SD.CL_GL[ZNO] > 0)
			{
				SD.ZCNAME_GL = SD.CharListL_GL[ZNO].CharName;
				SD.ZCDETAIL_GL = SD.CharDetailListL_GL[ZNO];
			}
			else ngflg = true;
			break;

		}
		SD.ZCNAME_LABEL_GL.text = SD.ZCNAME_GL;
		SD.ZCDETAIL_LABEL_GL.text = SD.ZCDETAIL_GL;

		// Only the labels are cleared here, so the shared strings keep their earlier values.
		if(ngflg)
		{
			SD.ZCNAME_LABEL_GL.text = string.Empty;
			SD.ZCDETAIL_LABEL_GL.text = string.Empty;

		}

	}

}
