/*
 * Signs in to Google Play Games at start and offers button actions to sign in again, show the
 * leaderboard and report a score. Sign-in results are only logged, and score reports ignore their
 * result.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class leaderboard : MonoBehaviour {
	// Use this for initialization
	void Start () {
		GooglePlayGames.PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				print ("Bağlanıldı");
			} else {
				print ("Bağlanılamadı");
			}
		});
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void GirisYap()
	{
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				Debug.Log ("Basarılı");
			} else {
				Debug.Log ("Başarısız");
			}});
	}

	public void LiderKim()
	{
		Social.ShowLeaderboardUI ();
		Social.localUser.Authenticate ((bool success) => {});
	}

	public static void LeaderBoardVeriGonder(int rekorkac)
	{
		Social.ReportScore (rekorkac, "LEADERBOARD_ID", (bool success) => {});
	}
}
