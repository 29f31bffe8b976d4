/*
 * Handles the review window. Clicks opens it only while SD.ACT_FLG is 0 and stores 1 at once, so
 * it opens at most once per saved flag. ReviewAct grants 50 to food entry 3, saves and shows the
 * result window. After one second it closes the review window and opens SD.REVIEW_URL.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ReviewWindowScript : MonoBehaviour
{
    public void Clicks()
    {
        if (SD.ACT_FLG == 0)
        {
            SD.ACT_FLG = 1;
            SD.SAVE();
            SD.Guard_GL.SetActive(true);
            SD.ReviewWindow.SetActive(true);
        }
    }
    public void CloseR()
    {
        SD.Guard_GL.SetActive(false);
        SD.ReviewWindow.SetActive(false);
    }
    public void ReviewAct()
    {
        // Hides the pressed button so it is not shown for a second press.
        transform.localScale = new Vector2(0, 0);
        SD.EsaList_GL[3] += 50;
        SD.EsaUpdate();
        SD.ESA_LIST_UPDATE();
        SD.SAVE();
        SD.RevieGetWindow.SetActive(true);
        StartCoroutine(ReviewIE());
    }
    public IEnumerator ReviewIE()
    {
        // The wait keeps the result window on screen before OpenURL hands control elsewhere.
        yield return new WaitForSeconds(1);
        SD.Guard_GL.SetActive(false);
        SD.ReviewWindow.SetActive(false);
        Application.OpenURL(SD.REVIEW_URL);
    }
    public void ResultWindowClose()
    {
        SD.RevieGetWindow.SetActive(false);
        
    }
    public void ResultEsaMenuStartWindowClose()
    {
        SD.EsaMenuStart.SetActive(false);

    }


}
