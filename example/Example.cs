/*
 * Builds a scene, sends Awake and then Start to every object, then plays one frame per console
 * line: apply the command, advance the clock, Update active objects, print the score.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The start: builds the scene and plays the engine's part, one frame for each typed line.
public static class Example {
  public static void Main() {
    var game = new GameObject("GameController");
    game.AddComponent<GameController>();
    var plusObject = new GameObject("PlusScore");
    var plus = plusObject.AddComponent<PlusScore>();
    var label = new GameObject("Label");
    label.AddComponent<Text>();
    label.transform.SetParent(plusObject.transform);
    plus.Destination = new GameObject("Destination");
    plus.Destination.transform.position = new Vector3 { x = 100, y = 50 };
    // The frame loop skips its Update until a plus command activates it; Awake and Start still
    // reach it, since they ignore activeSelf.
    plusObject.SetActive(false);
    var socialObject = new GameObject("SocialController");
    var social = socialObject.AddComponent<SocialController>();
    social.bundleIdentifier = social.facebookGroup = social.twitterID = "program";
    social.onSocialAuthentication += delegate(bool result) { Debug.Log("Signed in: " + result); };
    var back = new GameObject("StartAppBackPlugin");
    back.AddComponent<StartAppBackPlugin>();
    // The per-frame print needs GameController.Instance, which is set during Awake.
    var scene = new[] { game, plusObject, label, plus.Destination, socialObject, back };
    foreach (var o in scene) o.SendMessage("Awake");
    foreach (var o in scene) o.SendMessage("Start");

    string line;
    // Ends at end of input or after Application.Quit clears isPlaying; the frame that quits still
    // prints.
    while (Application.isPlaying && (line = Console.ReadLine()) != null) {
      // A blank line matches no case and is just a frame; a command missing its number throws.
      var word = line.Split(' ');
      switch (word[0]) {
        case "plus": plus.Score = int.Parse(word[1]); plus.Reset(); plusObject.SetActive(true); break;
        case "score": social.recordScore(int.Parse(word[1])); break;
        case "mission": social.missionComplete(Enum.Parse<SocialAchievementID>(word[1])); break;
        case "leaderboard": social.showLeaderboard(); break;
        case "achievements": social.showAchievements(); break;
        case "facebook": social.openFacebook(); break;
        case "twitter": social.openTwitter(); break;
        // Cleared after Update, so Escape counts as released for one frame only.
        case "escape": Input.released = KeyCode.Escape; break;
      }
      // Eight lines make one second.
      Time.timeSinceLevelLoad += 0.125f;
      foreach (var o in scene) if (o.activeSelf) o.SendMessage("Update");
      Input.released = KeyCode.None;
      var p = plusObject.transform.position;
      Console.WriteLine("Score {0}, +{1} at ({2}, {3})", GameController.Instance.Score, plus.Score, p.x, p.y);
    }
  }
}
