using UnityEngine;
using UnityEngine.SocialPlatforms;

using UnityEngine.SocialPlatforms.GameCenter;

public enum SocialAchievementID {
  LevelCompleted,
  HighScore,
}

public class SocialController : MonoBehaviour {
  public delegate void SocialAuthenticationHandler (bool isAuthenticated);
  public event SocialAuthenticationHandler onSocialAuthentication;
	
	//values for the social system
	public string bundleIdentifier;
	public string facebookGroup;
	public string twitterID;
	
	//start
	void Start () {
		//check to see if user is authenticated
    if(!isUserAuthenticated()) {
      //not authenicated, so authenticate
      Social.localUser.Authenticate(ProcessAuthentication);
    }
	}
	
	//checks to see if user is authenticated
	public bool isUserAuthenticated() {
		return Social.localUser.authenticated;
	}
	
	//displays the leaderboard
	public void showLeaderboard() {
		//only do it if user is authenticated
		if(isUserAuthenticated()) {
			Social.ShowLeaderboardUI();
		}
	}
	
	//displays the achievements
	public void showAchievements() {
		//only do it if user is authenticated
		if(isUserAuthenticated()) {
			Social.ShowAchievementsUI();
		}
	}
	
	//records a score
	public void recordScore(int score) {
    //only do it if user is authenticated
    if(isUserAuthenticated()) {
      // The leaderboard id is bundleIdentifier plus ".score", e.g. "my.game" gives
      // "my.game.score".
      Social.ReportScore(score, string.Format("{0}.score",bundleIdentifier), delegate(bool success) {
        Debug.Log(string.Format("score {0} reported {1}", score, success ? "successfully" : "unsuccessfully"));
      });
    }
	}

  public void recordAchievement(SocialAchievementID achievement, float progress) {
    //only do it if user is authenticated
    if(isUserAuthenticated()) {
			Social.ReportProgress(achievementIDtoString(achievement), progress, delegate(bool success) {
        Debug.Log(string.Format("Achievement {0} recorded {1}", achievement, success ? "successfully" : "unsuccessfully"));
      });
    }
  }

  public void missionComplete(SocialAchievementID missionType) {
    // ReportProgress takes 0 to 100, so 100 marks the achievement fully completed.
    recordAchievement(missionType, 100.0f);
  }

  string achievementIDtoString(SocialAchievementID id) {
    // Ids without a case return an empty string instead of a bundleIdentifier-based id.
    string ret = string.Empty;
    switch(id) {
      case SocialAchievementID.LevelCompleted:
        ret = string.Format("{0}.levelcompleted",bundleIdentifier);
        break;
      case SocialAchievementID.HighScore:
        ret = string.Format("{0}.highscore",bundleIdentifier);
        break;
    }
    return ret;
  }

  void ProcessAuthentication (bool success) {
    if (success) {
      GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);
    }
    //call the callback (if there is one) to say the user has authenticated
    if(onSocialAuthentication != null) {
      onSocialAuthentication(success);
    }
  }
	
	//opens the facebook page
	public void openFacebook() {
		Application.OpenURL(string.Format("https://facebook.com/{0}",facebookGroup));
	}
	
	//open the twitter page
	public void openTwitter() {
		Application.OpenURL(string.Format("https://twitter.com/{0}",twitterID));
	}
}
