/*
 * Once SD.StartFlg is set, checks every 30 seconds and destroys its object unless SD.ACT_FLG is
 * still 0 and SD.ACT_COUNT is at least 12. ReviewWindowScript sets ACT_FLG to 1 when its window
 * opens, so the next check removes this object.
 */
using UnityEngine;

public class ReviewScript : MonoBehaviour
{
    private float Times = 30;

    // 見えかくれ
    private void Update()
    {
        if (SD.StartFlg == true)
        {
            Times -= Time.deltaTime;
            if (Times < 0)
            {
                if (SD.ACT_FLG == 0 && SD.ACT_COUNT >= 12)
                {
                    Times = 30;
                }
                else
                {
                    Destroy(gameObject);
                }
            }
        }
    }
}
