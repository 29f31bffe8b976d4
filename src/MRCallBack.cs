/*
 * Reacts to movie-reward status updates passed in as an ArrayList of status, placement id and
 * reward. A finished movie opens the reward window, a failure shows a message, and a close just
 * hides the movie window and the guard.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.EventSystems;

public class MRCallBack : MonoBehaviour
{

    private void MovieRewardCallback(ArrayList vars)
    {
        // The unboxing casts require element 0 to be a boxed int and elements 1 and 2 to be
        // strings; anything else throws InvalidCastException.
        int status = (int)vars[0];
        string placementId = (string)vars[1];
        string reward = (string)vars[2];

        switch ((AdfurikunMovieRewardUtility.ADF_MovieStatus)status)
        {
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.PrepareSuccess:
                break;
            case AdfurikunMovieRewardUtility.ADF_MovieStatus.StartPlaying:
                break;

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.FinishedPlaying:
                // Each terminal case puts the screen back to LandscapeLeft before touching the
                // windows.
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                SD.Guard_GL.SetActive(true);
                // The guard stays up here because the reward window is shown over it. The failure
                // and close cases drop the guard instead.
                SD.RewardWindow_GL.SetActive(true);
                SD.RewardWindow_GL.transform.localScale = new Vector2(1, 1);
                SD.MovieWindow_GL.SetActive(false);
                break;

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.FailedPlaying:
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                SD.MovieWindow_GL.SetActive(false);
                SD.Guard_GL.SetActive(false);
                SD.FOBJ.MessagePop2("通信に失敗しました。");
                break;

            case AdfurikunMovieRewardUtility.ADF_MovieStatus.AdClose:
                Screen.orientation = ScreenOrientation.LandscapeLeft;
                SD.MovieWindow_GL.SetActive(false);
                SD.Guard_GL.SetActive(false);
                break;
            default:
                break;
        }
    }


}
