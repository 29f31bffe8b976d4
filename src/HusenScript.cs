/*
 * Switches a price multiplier between 1 and 10 and rewrites every price label with it. The two
 * SD.HusenGo entries act as a toggle pair: the pressed one takes the first color string and the
 * other takes the second.
 */
using UnityEngine;
using UnityEngine.UI;
using AppCircle.Billing.DTO;
using AppCircle.Billing.Kits.Gameplay;
using UnityEngine.SceneManagement;

public class HusenScript : MonoBehaviour
{
    /// <summary>
    /// Selects the mode. A value of 1 sets the multiplier to 1, and any other value sets it to 10.
    /// </summary>
    public int count = 1;

    public void HusenClick()
    {
        if(count == 1)
        {
            SD.HusenGo[0].GetComponent<Image>().color = SD.ColorGet("#FFFFFFFF");
            SD.HusenGo[1].GetComponent<Image>().color = SD.ColorGet("#9D9D9DEE");
            SD.Husen_GL = 1;
        }
        else
        {
            SD.HusenGo[1].GetComponent<Image>().color = SD.ColorGet("#FFFFFFFF");
            SD.HusenGo[0].GetComponent<Image>().color = SD.ColorGet("#9D9D9DEE");
            SD.Husen_GL = 10;
        }

        // SD.ESA_KAKAKU must hold at least as many entries as the label list. A price of 30 shows
        // "300" in the 10 mode.
        for (int i = 0; i < SD.ESA_VALUE_TEXT_GL.Count; i++ )
        {
                SD.ESA_VALUE_TEXT_GL[i].text = (SD.ESA_KAKAKU[i] * SD.Husen_GL).ToString();
        }
    }
    
}
