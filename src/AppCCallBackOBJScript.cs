/*
 * Stores the setup flag; when it is true, keeps AppC.GetInquiryKey() in SD.ITEM_KEY and saves it
 * if non-empty.
 */
using UnityEngine;


public class AppCCallBackOBJScript : MonoBehaviour
{
	public void FinishedSetupAppC(bool b)
	{
		SD.AppCInitialized = b;		// AppCAPI.setup()後の実行かをチェック

		if( SD.AppCInitialized ){
			SD.ITEM_KEY = AppC.GetInquiryKey();
			if(SD.ITEM_KEY != string.Empty){
				SD.ITEMSTORE_KEY_SAVE();
			}
		}
	}
}
