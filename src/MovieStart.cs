/*
 * Opens the movie window for the slot in elem, stores the slot in SD.MOVIE_ELEM and shows the
 * matching detail panel. It also hides that slot's icon until MoviePopup shows it again.
 */
using UnityEngine;

public class MovieStart : MonoBehaviour
{
    public int elem = 0;

    public void MovieBtn()
    {
        SD.MOVIE_ELEM = elem;

        SD.Guard_GL.SetActive(true);

        SD.MovieWindow_GL.SetActive(true);
        SD.MovieWindow_GL.transform.localScale = new Vector2(1, 1);
        if (elem == 0)
        {
            GameObject.Find("PLAYBACKWINDOW/detail").transform.localScale = new Vector2(1, 1);
            GameObject.Find("PLAYBACKWINDOW/detail2").transform.localScale = new Vector2(0, 0);
            SD.MovieIcon_GL.transform.localScale = new Vector2(0, 0);
        }
        else
        {
             GameObject.Find("PLAYBACKWINDOW/detail").transform.localScale = new Vector2(0, 0);
            GameObject.Find("PLAYBACKWINDOW/detail2").transform.localScale = new Vector2(1, 1);
            int bairitsu = 1;
            // The amount is 100 plus 25 per ZukanCounterGet count, doubled when area level 2 is
            // above 0. A count of 8 gives 300, or 600 when doubled.
            int amount = 100 + (25 * SD.ZukanCounterGet());

            if (SD.AREA_LV_LIST_GL[2] > 0)
            {
                bairitsu++;
            }

            amount = amount * bairitsu;

            GameObject.Find("PLAYBACKWINDOW/detail2/tudu").GetComponent<UnityEngine.UI.Text>().text = "雨のかけらが" + amount.ToString() + "個手に入ります。";


            SD.MovieIcon_GL2.transform.localScale = new Vector2(0, 0);
        }
    }


}
