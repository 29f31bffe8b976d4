/*
 * Button handlers for windows shown behind the guard: closing the plain popup, granting the
 * reward, closing the movie window and starting a reward movie. CloseRewardBtn pays through
 * SD.FOBJ.PopRpoint. When SD.MOVIE_ELEM is nonzero, it also halves the remaining pop time of every
 * placed feed in all five areas first. MoviePlayStart either opens the reward window at once when
 * SD.ERRORFLG is 1 or asks the movie reward component to play.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GuardOffBtnScript : MonoBehaviour {
	
	public void CloseBtn () {
		
		SD.Guard_GL.SetActive (false);

		SD.PopWindow_GL.SetActive (false);
		
	}
	
	public void CloseRewardBtn () {

		// The upper bound is exclusive for ints, so the reward is 50 to 120 fragments.
		int rainD = Random.Range (50, 121);

		if (SD.MOVIE_ELEM == 0) {

			SD.FOBJ.PopRpoint (rainD);
			
			SD.Guard_GL.SetActive (false);

			// Scaling to zero hides the window at once; SetActiveFalse deactivates it a second
			// later.
			SD.RewardWindow_GL.transform.localScale = new Vector2(0f, 0f);

			StartCoroutine (SetActiveFalse ());

		} else {

			int bairitsu = 1;

			// Base is 100 plus 25 per count from ZukanCounterGet; for example, 4 gives 200,
			// doubled to 400 once area 2 is at level 1 or more.
			int pointbasic = 100 + (25 * SD.ZukanCounterGet());

			if (SD.AREA_LV_LIST_GL [2] > 0) {

				bairitsu = bairitsu + 1;

			}

			pointbasic = pointbasic * bairitsu;

			for (int i = 0; i < SD.PointList1_GL.Count; i++) {
				
				if (SD.PointList1_GL [i].POP_FLG == 1) {

					// Halves the remaining time with a floor of 1: 10 becomes 5, while 1.5 drops
					// to 0.75 and is clamped back to 1.
					SD.PointList1_GL [i].POP_TIME -= (SD.PointList1_GL [i].POP_TIME / 2f);

					if(SD.PointList1_GL [i].POP_TIME <= 1f){

						SD.PointList1_GL [i].POP_TIME = 1f;

					}

				}

			}

			for (int i = 0; i < SD.PointList2_GL.Count; i++) {
				
				if (SD.PointList2_GL [i].POP_FLG == 1) {
					
					SD.PointList2_GL [i].POP_TIME -= (SD.PointList2_GL [i].POP_TIME / 2f);

					if (SD.PointList2_GL [i].POP_TIME <= 1f) {
						
						SD.PointList2_GL [i].POP_TIME = 1f;
						
					}
					
				}
				
			}

			for (int i = 0; i < SD.PointList3_GL.Count; i++) {
				
				if (SD.PointList3_GL [i].POP_FLG == 1) {
					
					SD.PointList3_GL [i].POP_TIME -= (SD.PointList3_GL [i].POP_TIME / 2f);
					
					if (SD.PointList3_GL [i].POP_TIME <= 1f) {
						
						SD.PointList3_GL [i].POP_TIME = 1f;
						
					}
					
				}
				
			}

			for (int i = 0; i < SD.PointList4_GL.Count; i++) {
				
				if (SD.PointList4_GL [i].POP_FLG == 1) {
					
					SD.PointList4_GL [i].POP_TIME -= (SD.PointList4_GL [i].POP_TIME / 2f);
					
					if (SD.PointList4_GL [i].POP_TIME <= 1f) {
						
						SD.PointList4_GL [i].POP_TIME = 1f;
						
					}
					
				}
				
			}

			for (int i = 0; i < SD.PointList5_GL.Count; i++) {
				
				if (SD.PointList5_GL [i].POP_FLG == 1) {
					
					SD.PointList5_GL [i].POP_TIME -= (SD.PointList5_GL [i].POP_TIME / 2f);
					
					if (SD.PointList5_GL [i].POP_TIME <= 1f) {
						
						SD.PointList5_GL [i].POP_TIME = 1f;
						
					}
					
				}
				
			}
			
			SD.FOBJ.PopRpoint (pointbasic);
			
			SD.Guard_GL.SetActive (false);

			SD.RewardWindow_GL.transform.localScale = new Vector2(0f, 0f);

			StartCoroutine (SetActiveFalse ());

		}
		
	}
	
	public IEnumerator SetActiveFalse() {
		
		yield return new WaitForSeconds (1f);
		
		SD.RewardWindow_GL.SetActive (false);
		
	}
	
	public void PlayBackClose () {
	
		// The window is scaled to zero and then deactivated.
		SD.MovieWindow_GL.transform.localScale = new Vector2(0f, 0f);
		
		SD.MovieWindow_GL.SetActive (false);
		
		SD.Guard_GL.SetActive (false);
		
	}
	
	public void MoviePlayStart () {
		
		SD.Guard_GL.SetActive (false);
		
		SD.MovieWindow_GL.transform.localScale = new Vector2(0f, 0f);
		
		// Forces landscape orientation before the movie path starts.
		Screen.orientation = ScreenOrientation.Landscape;

		// With ERRORFLG 1 the reward window opens directly and the movie is skipped.
		if (SD.ERRORFLG == 1) {
		
			SD.Guard_GL.SetActive (true);
			
			SD.RewardWindow_GL.SetActive (true);

			SD.RewardWindow_GL.transform.localScale = new Vector2(1f, 1f);

			SD.MovieWindow_GL.SetActive (false);

		} else {
		
			GameObject.Find ("AdfurikunMovieRewardUtility").GetComponent<AdfurikunMovieRewardUtility> ().playMovieReward ();
		
		}
		
	}

}
