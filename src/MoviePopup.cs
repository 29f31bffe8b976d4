/*
 * Shows two movie icons on separate repeating timers once SD.StartFlg is set. The first waits
 * SD.MovieStartTime and then repeats every SD.MovieTime; the second waits SD.MovieStartTime2 and
 * then repeats every SD.MovieTime2. The icons are only scaled up here; MovieStart scales them back
 * to zero.
 */
using UnityEngine;

public class MoviePopup : MonoBehaviour
{
    private float times;
    private float times2;

    private void Start()
    {
        times = SD.MovieStartTime;
        times2 = SD.MovieStartTime2;
    }

    // 見えかくれ
    private void Update()
    {
        if (SD.StartFlg == true)
        {
            times -= Time.deltaTime;
            if (times < 0)
            {
                times = SD.MovieTime;
                SD.MovieIcon_GL.transform.localScale = new Vector2(1, 1);
            }
        }
    }

    /// <summary>
    /// Counts in FixedUpdate, where Time.deltaTime returns the fixed step, so this timer still
    /// tracks seconds.
    /// </summary>
    private void FixedUpdate()
    {
        if (SD.StartFlg == true)
        {
            times2 -= Time.deltaTime;
            if (times2 < 0)
            {
                times2 = SD.MovieTime2;
                SD.MovieIcon_GL2.transform.localScale = new Vector2(1, 1);
            }
        }
    }
}
