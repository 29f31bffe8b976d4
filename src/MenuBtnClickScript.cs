/*
 * Drives the tabbed menu. Each button carries BTNNO, and Clicks clears the shared labels,
 * highlights the chosen tab through HighLightChange and hides the price toggle pair. It then
 * refreshes the content for tab 0 to 4, resets that tab's scroll position and plays a punch-scale.
 * Tab 1 fills the collection counters, tab 3 fills the record labels, and tab 4 runs ShopSetIE,
 * which moves any pending store count for SD.G_ID into SD.RPOINT_D. Every GameObject.Find lookup
 * needs its target active, or the chained call throws.
 */
using UnityEngine;
using UnityEngine.UI;
using AppCircle.Billing.DTO;
using AppCircle.Billing.Kits.Gameplay;

public class MenuBtnClickScript : MonoBehaviour
{
    /// <summary>
    /// Tab index. It selects the switch case in Clicks and which HighLGO_GL and RMArrayGo_GL entry
    /// is shown; a value outside 0 to 4 only runs the common steps.
    /// </summary>
    public int BTNNO = 0;


    //  メニューボタンクリック
    public void Clicks()
    {

        SD.ZCNAME_LABEL_GL.text = string.Empty;
        SD.ZCDETAIL_LABEL_GL.text = string.Empty;
        HighLightChange();

        // Cleared here for every tab and refilled only by ZukanSet on tab 1.
        GameObject.Find("Zcharcounter").GetComponent<Text>().text = string.Empty;
        // The toggle pair is hidden for all tabs and shown again only in case 0.
        SD.HusenGo[0].SetActive(false);
        SD.HusenGo[1].SetActive(false);
        switch (BTNNO)
        {
            case 0:
                // Only the first three food counts are refreshed here; entries 3 to 5 are filled
                // by ShopSetIE.
                for (int i = 0; i < 3; i++)
                {
                    SD.EsaCountTextList_GL[i].text = SD.EsaList_GL[i].ToString();
                }
                SD.HusenGo[0].SetActive(true);
                SD.HusenGo[1].SetActive(true);

                // The special item row appears only when area level 4 is above zero. An owned
                // count of exactly 1 marks the item as bought.
                if (SD.AREA_LV_LIST_GL[4] > 0)
                {
                    GameObject.Find("ESA_ITEMS").transform.localScale = new Vector2(1, 1);
                    if (SD.EsaList_GL[6] == 1)
                    {
                        SD.EsaCountTextList_GL[6].text = "1";
                        GameObject.Find("ESA_ITEMS/BuyBTNHutaS").transform.localScale = new Vector2(1, 1);
                    }
                }
                else
                {
                    GameObject.Find("ESA_ITEMS").transform.localScale = new Vector2(0, 0);
                }

                // PICWND may be absent, so each case checks for it before resetting the Content
                // position.
                if (GameObject.Find("PICWND") != null)
                {
                    GameObject.Find("PICWND").transform.Find("RIGHTPANEL/ESA/Scroll View/Viewport/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                }
                break;
            case 1:
                if (GameObject.Find("PICWND") != null)
                {
                    GameObject.Find("PICWND").transform.Find("RIGHTPANEL/ZUKAN/ScrollView/Viewport/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                }
                ZukanSet();
                break;
            case 2:
                if (GameObject.Find("PICWND") != null)
                {
                    GameObject.Find("PICWND").transform.Find("RIGHTPANEL/AREA/Scroll View/Viewport/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                }
                break;
            case 3:
                if (GameObject.Find("PICWND") != null)
                {
                    // This tab starts at a y of 250 rather than 0.
                    GameObject.Find("PICWND").transform.Find("RIGHTPANEL/KIROKU/Scroll View/Viewport/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 250);
                }
                kirokuset();
                break;
            case 4:
                // Shows the bought state from the saved flag before ShopSetIE runs the same check.
                if (SD.ERRORFLG == 1)
                {
                    GameObject.Find("ESA_ITEMD/Count").GetComponent<Text>().text = "1";
                    GameObject.Find("BuyBTNHutaD").transform.localScale = new Vector2(1, 1);
                }


                if (GameObject.Find("PICWND") != null)
                {
                    GameObject.Find("PICWND").transform.Find("RIGHTPANEL/SHOP/Scroll View/Viewport/Content").GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
                }
                ShopSetIE();
                break;
            default:
                break;
        }
        // Punches the button by 0.17 on x and y over 0.35 seconds once the tab work is done.
        iTween.PunchScale(gameObject, iTween.Hash("x", 0.17f, "y", 0.17f, "delay", 0f, "time", 0.35f));
        SD.ClipList[19].acPlay();
    }


    /// <summary>
    /// Credits the store count for SD.G_ID to SD.RPOINT_D, empties the store and refreshes the shop
    /// labels. For a count of 120, RPOINT_D grows by 120 and is saved, then the store is sent -120,
    /// leaving 0.
    /// </summary>
    public void ShopSetIE()
    {
        int backhantencount = AppC.ItemStore.GetItemCount(SD.G_ID);
        // A negative count is treated as 0, so RPOINT_D never drops here.
        if (backhantencount < 0)
        {
            backhantencount = 0;
        }
        SD.RPOINT_D = SD.RPOINT_D + backhantencount;
        SD.SAVE_RPOINTD();
        if (backhantencount > 0)
        {
            // Emptying the store count stops the next call from crediting the same units again.
            AppC.ItemStore.AddItemCount(SD.G_ID, -1 * backhantencount);
        }

        // Shop-tab food counts for entries 3 to 5.
        SD.EsaCountTextList_GL[3].text = SD.EsaList_GL[3].ToString();
        SD.EsaCountTextList_GL[4].text = SD.EsaList_GL[4].ToString();
        SD.EsaCountTextList_GL[5].text = SD.EsaList_GL[5].ToString();

        if (SD.EsaList_GL[4] >= 1)
        {
        }

        if (SD.EsaList_GL[5] >= 1)
        {
        }

        if (SD.ERRORFLG == 1)
        {
            GameObject.Find("ESA_ITEMD/Count").GetComponent<Text>().text = "1";
            GameObject.Find("BuyBTNHutaD").transform.localScale = new Vector2(1, 1);
        }

        // NetWorkMes is scaled to zero rather than deactivated, so later Find calls still reach
        // it.
        GameObject.Find("NetWorkMes").transform.localScale = new Vector2(0, 0);
        SD.CRTEXT_SET();

    }


    public void HighLightChange()
    {
        // HighLGO_GL and RMArrayGo_GL must each hold at least MenuBTNCount_GL entries.
        for (int i = 0; i < SD.MenuBTNCount_GL; i++)
        {
            if (i == BTNNO)
            {
                // The selected highlight is drawn slightly larger than 1, while all others are
                // scaled to zero.
                SD.HighLGO_GL[i].transform.localScale = new Vector2(1.05f, 1.1f);
            }
            else
            {
                SD.HighLGO_GL[i].transform.localScale = new Vector2(0, 0);
            }
        }


        for (int r = 0; r < SD.MenuBTNCount_GL; r++)
        {
            if (r == BTNNO)
            {
                SD.RMArrayGo_GL[r].SetActive(true);
            }
            else
            {
                SD.RMArrayGo_GL[r].SetActive(false);
            }
        }
    }

    private void ZukanSet()
    {

        // For each counted character, the N, R and L labels show the CN, CR and CL values, or stay
        // blank when the value is 0 or less.
        for (int i = 0; i < SD.CharCounterRead_GL; i++)
        {
            for (int charno = 0; charno < 3; charno++)
            {
                if (SD.CN_GL[i] > 0)
                {
                    SD.ZCOUNTER_TEXT_LISTN_GL[i].text = SD.CN_GL[i].ToString();
                }
                else
                {
                    SD.ZCOUNTER_TEXT_LISTN_GL[i].text = string.Empty;
                }


                if (SD.CR_GL[i] > 0)
                {
                    SD.ZCOUNTER_TEXT_LISTR_GL[i].text = SD.CR_GL[i].ToString();

                }
                else
                {
                    SD.ZCOUNTER_TEXT_LISTR_GL[i].text = string.Empty;
                }

                if (SD.CL_GL[i] > 0)
                {
                    SD.ZCOUNTER_TEXT_LISTL_GL[i].text = SD.CL_GL[i].ToString();
                }
                else
                {
                    SD.ZCOUNTER_TEXT_LISTL_GL[i].text = string.Empty;
                }
            }


        }


        // Z_ZUKANCOUNTER is refreshed before display and shown against Z_ZUKANMAX_COUNTER, for
        // example "12/40".
        SD.Z_ZUKANCOUNTER = SD.ZukanCounterGet();

        GameObject.Find("Zcharcounter").GetComponent<Text>().text = SD.Z_ZUKANCOUNTER.ToString() + "/" + SD.Z_ZUKANMAX_COUNTER.ToString();

    }

    public void AreaSet()
    {

    }
    public void kirokuset()
    {

        // With whole seconds in SD.Egent, 3725 splits into 3725/60/60 = 1 hour, 3725/60%60 = 2
        // minutes and 3725%60 = 5 seconds, shown as "01 時間 02 分 05 秒". The 00 format pads to two
        // digits but does not cap the hours.
        GameObject.Find("kiroku_value01").GetComponent<Text>().text
            = string.Format("{0:00} 時間 {1:00} 分 {2:00} 秒 ", SD.Egent / 60 /60, SD.Egent / 60%60 , SD.Egent%60);
        GameObject.Find("kiroku_value02").GetComponent<Text>().text = SD.rpoint_all.ToString() + " 個";
        GameObject.Find("kiroku_value03").GetComponent<Text>().text = SD.c_all + " 匹";
        GameObject.Find("kiroku_value04").GetComponent<Text>().text = SD.ZukanCounterGet().ToString() + " 匹";
        GameObject.Find("kiroku_value05").GetComponent<Text>().text = SD.AllShine.ToString() + " 回";
    }
}
