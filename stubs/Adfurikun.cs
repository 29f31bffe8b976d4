// Stand-in for the Adfurikun reward-movie service: no ad is shown. playMovieReward reports, by message
// to the components of its object, the statuses of a movie played to its end and closed.
using System.Collections;
using UnityEngine;

public class AdfurikunMovieRewardUtility : MonoBehaviour
{
	public enum ADF_MovieStatus { PrepareSuccess, StartPlaying, FinishedPlaying, FailedPlaying, AdClose }

	public void playMovieReward()
	{
		foreach (ADF_MovieStatus s in new[] { ADF_MovieStatus.StartPlaying, ADF_MovieStatus.FinishedPlaying, ADF_MovieStatus.AdClose })
		{
			gameObject.SendMessage("MovieRewardCallback", new ArrayList { (int)s, name, string.Empty });
		}
	}
}
