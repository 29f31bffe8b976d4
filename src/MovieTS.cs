/*
 * Button handlers that add values directly: 1000 store units to SD.G_ID, a store count of 1 for
 * SD.G_ID_DK with SD.ERRORFLG set, or large additions to SD.rpoint and food entry 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class MovieTS : MonoBehaviour
{
    public void AddR()
    {
        AppC.ItemStore.AddItemCount(SD.G_ID, 1000);
    }

    public void AddDK()
    {
        SD.ERRORFLG = 1;
        AppC.ItemStore.SetItemCount(SD.G_ID_DK, 1);
    }

    public void Addrain()
    {
        SD.ERRORFLG = 1;
        SD.rpoint = SD.rpoint + 5000000;
        SD.EsaList_GL[3] += 1050000;
    }
}
