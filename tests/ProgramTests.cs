/*
 * Feeds scripted lines to Example.Main and checks what it prints. Run first resets the static
 * state an earlier run can leave behind and redirects the console; one test builds a
 * SocialController by hand instead.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ProgramTests {
  static string Run(string lines) {
    // A quitting test leaves this false, which would skip the loop.
    Application.isPlaying = true;
    // Sign-in sets this, so each run starts signed out.
    Social.localUser.authenticated = false;
    var output = new StringWriter();
    Console.SetIn(new StringReader(lines));
    Console.SetOut(output);
    Example.Main();
    return output.ToString();
  }

  [Fact]
  public void PlusScoreFliesToTheScoreAndAddsToIt() {
    var output = Run("plus 30\n\n\n\nplus 12\n\n\n\n");
    // Expects a quarter step further toward (100, 50) per frame, then 30 added.
    Assert.Contains("Score 0, +30 at (25, 12.5)\nScore 0, +30 at (50, 25)\nScore 0, +30 at (75, 37.5)\nScore 30,", output);
    // The second plus, 12, gives 30 + 12 = 42.
    Assert.EndsWith("Score 30, +12 at (75, 37.5)\nScore 42, +12 at (75, 37.5)\n", output);
  }

  [Fact]
  public void SignsInAtStartThenReportsAndShows() {
    var output = Run("score 120\nmission LevelCompleted\nmission HighScore\nleaderboard\nachievements\n");
    Assert.StartsWith("Achievement banner True\nSigned in: True\nReport 120 to program.score\nscore 120 reported successfully\n", output);
    Assert.Contains("Report 100 to program.levelcompleted\n", output);
    Assert.Contains("Report 100 to program.highscore\n", output);
    Assert.Contains("Leaderboard\n", output);
    Assert.Contains("Achievements\n", output);
  }

  [Fact]
  public void OpensTheFacebookAndTwitterPages() {
    var output = Run("facebook\ntwitter\n");
    Assert.Contains("Open https://facebook.com/program\n", output);
    Assert.Contains("Open https://twitter.com/program\n", output);
  }

  [Fact]
  public void ReportsAndShowsNothingBeforeSignIn() {
    Social.localUser.authenticated = false;
    var output = new StringWriter();
    Console.SetOut(output);
    // No Awake or Start is sent, so it never signs in.
    var social = new GameObject("Social").AddComponent<SocialController>();
    social.recordScore(5);
    social.missionComplete(SocialAchievementID.HighScore);
    social.showLeaderboard();
    social.showAchievements();
    Assert.Equal("", output.ToString());
  }

  [Fact]
  public void BackKeyShowsTheAdOnceThenQuits() {
    // The first escape shows the ad, the second quits, and the facebook line is never read.
    var output = Run("escape\nscore 1\nescape\nfacebook\n");
    Assert.Contains("Ad shown for StartAppBackPlugin\n", output);
    Assert.EndsWith("Quit\nScore 0, +0 at (0, 0)\n", output);
    Assert.DoesNotContain("Open", output);
  }
}
