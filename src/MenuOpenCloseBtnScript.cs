/*
 * Fades the ESAGROUP panel in and out through its CanvasGroup alpha, swapping the open and close
 * buttons by scale at each end. Opening works only once SD.StartFlg is set. The first open also
 * sets SD.EsaMenu to 1, shows SD.EsaMenuStart and saves, so that window appears only until the
 * flag is stored.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MenuOpenCloseBtnScript : MonoBehaviour
{

    private Transform tr;
    void Start()
    {
        tr = GameObject.Find("ESAGROUP").transform;
    }
	
    //  フタ開く
    public void SCOpen()
    {
        if (SD.StartFlg == true)
        {
            if (SD.EsaMenu == 0)
            {
                SD.EsaMenu = 1;
                SD.EsaMenuStart.SetActive(true);
                SD.SAVE();

            }
            StartCoroutine(SCOpenIE());
        }
    }

    //  フタ閉じ
    public void SCClose()
    {
        StartCoroutine(SCCloseIE());
    }

    public IEnumerator SCOpenIE()
    {
        // The open button is hidden at once, so it is not shown during the fade.
        transform.localScale = new Vector2(0, 0);
        CanvasGroup cg = GameObject.Find("ESAGROUP").GetComponent<CanvasGroup>();
        // Twenty steps of 0.05 move alpha by a full 1.0 over at least 0.3 seconds. The change is
        // relative, so the panel must start at 0 to end fully visible.
        for (int i = 0; i < 20; i++)
        {
            cg.alpha = cg.alpha + 0.05f;
            yield return new WaitForSeconds(0.015f);
        }
        GameObject.Find("SCCloseBTN").transform.localScale = new Vector2(1, 1);
        GameObject.Find("ESAGROUP").transform.localScale = new Vector2(1, 1);
    }
    public IEnumerator SCCloseIE()
    {
        CanvasGroup cg = GameObject.Find("ESAGROUP").GetComponent<CanvasGroup>();
        for (int i = 0; i < 20; i++)
        {
            cg.alpha = cg.alpha - 0.05f;
            yield return new WaitForSeconds(0.015f);
        }
        // The buttons and the group swap only after the fade has ended.
        transform.localScale = new Vector2(0, 0);
        GameObject.Find("SCOpenBTN").transform.localScale = new Vector2(1, 1);
        GameObject.Find("ESAGROUP").transform.localScale = new Vector2(0, 0);
    }
}
