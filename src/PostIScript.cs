using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

public class PostIScript : MonoBehaviour
{

    /// <summary>
    /// The response is not read, so the result of the post has no effect.
    /// </summary>
    private string RANK_URL = "http://example/apk/ex.php";

    public void RANK_UPDATE()
    {
        StartCoroutine(RANK_UPDATEIE());
    }
    public IEnumerator RANK_UPDATEIE()
    {
        WWWForm wwwForm = new WWWForm();
        wwwForm.AddField("PID", "P201610202123");
        WWW www = new WWW(RANK_URL, wwwForm);
        yield return www;

        www.Dispose();
    }

}
