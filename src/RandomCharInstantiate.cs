/*
 * Spawns copies of SD.HIKARI at random points within SD.Min_X to Max_X and Min_Y to Max_Y, under
 * the hikari object of the current area. Spawning starts 10 seconds after Start. The first copy
 * comes after SD.RandomPopTime, and later ones after a random interval between 3 and
 * SD.RandomPopTime.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class RandomCharInstantiate : MonoBehaviour
{
    bool StartFlg;

    private GameObject gobuff;

    private float poptime;

    private float randx;
    private float randy;


    private void Start()
    {
        poptime = SD.RandomPopTime;
        StartCoroutine(StartIE());
    }
    public IEnumerator StartIE()
    {
        yield return new WaitForSeconds(10);
        StartFlg = true;

    }


    private void FixedUpdate()
    {
        if (StartFlg == true)
        {
            poptime -= Time.deltaTime;
            if (poptime < 0)
            {
                poptime = UnityEngine.Random.Range(3, SD.RandomPopTime);
                POP();
            }
        }
    }

    public void POP()
    {
        gobuff = Instantiate(SD.HIKARI, new Vector2(0, 0), Quaternion.identity) as GameObject;
        // Random.Range on ints excludes the upper bound, so the suffix runs from 1 to 99998 and
        // names can repeat.
        gobuff.name = "HIKARIBUFF" + UnityEngine.Random.Range(1, 99999);
        gobuff.transform.SetParent(GameObject.Find("hikari" + SD.AreaNO_GL.ToString()).transform);
        randx = UnityEngine.Random.Range(SD.Min_X, SD.Max_X);
        randy = UnityEngine.Random.Range(SD.Min_Y, SD.Max_Y);
        // The position is set in world space after parenting, and the scale is then set to 1
        // relative to the new parent.
        gobuff.transform.position = new Vector2(randx, randy);
        gobuff.transform.localScale = new Vector2(1, 1);
    }


}
