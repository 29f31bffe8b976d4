/*
 * Steps the shown area index right or left, showing only that field by scale and refreshing the
 * per-area effect objects; only Test_R also requires the next area's level entry to be above zero.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class AreaMoveScript : MonoBehaviour
{
	public void push()
	{
	}

	public void Test_R()
	{
		if( SD.StartFlg && SD.CIRCLE_WINDOW_FLG_GL==false && SD.AreaNO_GL+1 < SD.MAX_AREA_C_GL && SD.PopActFlg ==false )
		{
			// A zero level marks the next area as locked; the else message then shows AreaNO_GL+2,
			// the one-based number of that next area (index 0 gives 2).
			if( SD.AREA_LV_LIST_GL[SD.AreaNO_GL+1] > 0 )
			{
				for(int i=0;i<SD.FIELD_LIST_GL.Count;i++)
				{
					// Zero scale hides every field before the new one is scaled back to 1.
					SD.FIELD_LIST_GL[i].transform.localScale=new Vector2(0f,0f);	
				}

				SD.AreaNO_GL++;
				SD.FIELD_LIST_GL[ SD.AreaNO_GL ].transform.localScale = new Vector2(1f,1f);	
			
				if( SD.AreaNO_GL > SD.MAX_AREA_C_GL-1 ){ SD.AreaNO_GL = SD.MAX_AREA_C_GL-1; }

				SD.LEAF_LIST_SET();

				SD.BuyAudio.Play();
				UpdateE();
			}else{
				//エリアがアンロックされていない場合
				SD.FOBJ.MessagePop( "エリア"+(SD.AreaNO_GL+2).ToString() + "は解放されていません。" );
			}

		}
	}
	public void Test_L()
	{
		if( SD.StartFlg && SD.CIRCLE_WINDOW_FLG_GL==false && SD.AreaNO_GL-1 >= 0 && SD.PopActFlg==false )
		{
			for(int i=0;i<SD.FIELD_LIST_GL.Count;i++){
				SD.FIELD_LIST_GL[i].transform.localScale=new Vector2(0f,0f);	
			}

			SD.AreaNO_GL--;
			SD.FIELD_LIST_GL[ SD.AreaNO_GL ].transform.localScale = new Vector2(1f,1f);	

			if( SD.AreaNO_GL <0){ SD.AreaNO_GL = 0; }
			SD.LEAF_LIST_SET();

			SD.BuyAudio.Play();
			UpdateE();
		}
	}
	/// <summary>
	/// Calls EsaUpdate and AREAMOVE_SET, then enables the HamonGO_GL, SuitekiGO_GL and
	/// FX_SPLIT_LIST entries at the current index and disables all others up to AreaCount_GL.
	/// </summary>
	public void UpdateE()
	{
		SD.EsaUpdate();
		//エリア遷移情報を記憶
		SD.AREAMOVE_SET();
		for(int i=0;i<SD.AreaCount_GL;i++)
		{
			if( i==SD.AreaNO_GL ){
				SD.HamonGO_GL[ i ].SetActive(true);
				SD.SuitekiGO_GL[ i ].SetActive(true);
				SD.FX_SPLIT_LIST[ i ].SetActive(true);
			}else{
				SD.HamonGO_GL[ i ].SetActive(false);
				SD.SuitekiGO_GL[ i ].SetActive(false);
				SD.FX_SPLIT_LIST[ i ].SetActive(false);
			}
		}
	}

}
