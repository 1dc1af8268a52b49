/*
 * Holds the score in a static instance that Awake sets; AddPlusScore raises it.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
  public static GameController Instance;
  public int Score { get; private set; }

  void Awake () {
    Instance = this;
  }

  public void AddPlusScore(int score) {
    Score += score;
  }
}
