/*
 * Keeps both SD.BatsuBTN_TR buttons visible for about 1.6 seconds after SD.PopActFlg is raised,
 * then clears the flag and hides them. A separate 3-second sweep in Update hides them whenever the
 * flag is down, so they end up hidden within 3 seconds of it dropping.
 */
using UnityEngine;

public class PopFlgManage : MonoBehaviour
{

    private float Times = 1.6f;
    private float MaxTimes = 1.6f;

    private float HutaTimes = 3.0f;
    private float MaxHutaTimes = 3.0f;

    private void FixedUpdate()
    {
       
        if (SD.PopActFlg == true)
        {
            // Times counts down only while the flag is up and is reset only on expiry.
            Times -= Time.deltaTime;
            if (Times < 0)
            {

                Times = MaxTimes;
                SD.PopActFlg = false;
                SD.BatsuBTN_TR[0].localScale = new Vector2(0, 0);
                SD.BatsuBTN_TR[1].localScale = new Vector2(0, 0);
            }
            // Rechecked because the expiry step above may have just cleared the flag; without the
            // check the buttons would reappear in the same step.
            if (SD.PopActFlg == true)
            {
                SD.BatsuBTN_TR[0].localScale = new Vector2(1, 1);
                SD.BatsuBTN_TR[1].localScale = new Vector2(1, 1);
            }
        }
    }


    private void Update()
    {
        HutaTimes -= Time.deltaTime;
        if(HutaTimes < 0)
        {
            HutaTimes = MaxHutaTimes;
            if(SD.PopActFlg == false)
            {
                SD.BatsuBTN_TR[0].localScale = new Vector2(0, 0);
                SD.BatsuBTN_TR[1].localScale = new Vector2(0, 0);
            }
        }
    }
}
