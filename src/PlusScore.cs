/*
 * Moves a score label from StartPosition toward Destination over timeCount seconds, then credits
 * Score to the game and deactivates itself. Reset must run after Score and Destination are set,
 * because it captures the target and restarts the timer.
 */
using UnityEngine;

public class PlusScore : MonoBehaviour {
  public int Score { get; set; }

  public Vector3 StartPosition;
  public GameObject Destination;
  private Vector3 Dest;

  private float startTime;
  private float timeCount = 0.5f;

  void Awake () {
    transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = Score.ToString();
    startTime = Time.timeSinceLevelLoad;
  }

  // Use this for initialization
  void Start () {
    startTime = Time.timeSinceLevelLoad;
  }

  public void Reset() {
    Dest = Destination.GetComponent<RectTransform>().position;
    Dest.z = -2.0f;
    StartPosition.z = -2.0f;
    transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = Score.ToString();
    startTime = Time.timeSinceLevelLoad;
  }

  // Update is called once per frame
  void Update () {
    float diff = Time.timeSinceLevelLoad - startTime;

    // For example, 0.25 s after Reset, diff / timeCount is 0.5, so the label sits halfway.
    if (diff < timeCount) {
      GetComponent<RectTransform>().position = Vector2.Lerp(StartPosition, Dest, diff / timeCount);
    } else {
      // Deactivating stops Update, so the score is credited once per activation.
      GameController.Instance.AddPlusScore(Score);
      gameObject.SetActive(false);
    }
  }
}
