/*
 * Opens the item store only after a fetch of SD.ConfURL. shopopen starts the coroutine, which
 * shows the guard, the shop window and the AppC store view when the reply passes its check, and
 * pops a message otherwise. CloseWindow hides the window. While SD.ERRORFLG is 0 it reads the
 * store count for SD.G_ID_DK, and a count of exactly 1 sets the flag to 1 and saves it. After
 * that, each close just shows the bought state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System;
using System.Collections.Generic;
using AppCircle.Billing.DTO;
using AppCircle.Billing.Kits.Gameplay;
using WhiteCat;

public class ITEMSTORE_OPEN : MonoBehaviour
{
    public void shopopen()
    {
        StartCoroutine(ItemViewIE());
    }
    public IEnumerator ItemViewIE()
    {
        WWW itemwww = new WWW(SD.ConfURL);
        yield return itemwww;

        string sbuff = itemwww.text;
        itemwww.Dispose();


        // Passes whenever the body contains the character 0 anywhere, so both "0" and "10" open
        // the store.
        if (sbuff.IndexOf("0") > -1)
        {
            SD.Guard_GL.SetActive(true);
            SD.AFTER_SHOP_WINDOW.SetActive(true);
            SD.AFTER_SHOP_WINDOW.transform.localScale = new Vector2(1, 1);
            AppC.ItemStore.OpenItemStoreView();
            
        }
        else
        {
            SD.FOBJ.MessagePop2("通信に失敗しました。");
        }
    }
    public void CloseWindow()
    {
        SD.Guard_GL.SetActive(false);
        SD.AFTER_SHOP_WINDOW.transform.localScale = new Vector2(0, 0);

        // Once ERRORFLG is 1 the store is not asked again, and the label and buy cover are set
        // directly.
        if (SD.ERRORFLG == 0)
        {
            int count = AppC.ItemStore.GetItemCount(SD.G_ID_DK);
            if (count == 1)
            {
                SD.ERRORFLG = 1;
                SD.SAVE();
                GameObject.Find("ESA_ITEMD/Count").GetComponent<Text>().text = "1";
                GameObject.Find("BuyBTNHutaD").transform.localScale = new Vector2(1, 1);
            }
        }
        else
        {
            GameObject.Find("ESA_ITEMD/Count").GetComponent<Text>().text = "1";
            GameObject.Find("BuyBTNHutaD").transform.localScale = new Vector2(1, 1);
        }
        SD.Guard_GL.SetActive(false);
        SD.AFTER_SHOP_WINDOW.SetActive(false);
    }
    public void BtnFalse()
    {
        SD.FOBJ.MessagePop2("通信に失敗しました。");
    }
}
