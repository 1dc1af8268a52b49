// Stand-in for the Unity engine and its Social and Game Center parts: only what the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
  public class Component {
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
  }

  public class MonoBehaviour : Component {}

  public class GameObject {
    public string name;
    public Transform transform;
    public bool activeSelf = true;
    List<Component> components = new List<Component>();

    public GameObject(string name) {
      this.name = name;
      transform = AddComponent<RectTransform>();
    }

    public T AddComponent<T>() where T : Component, new() {
      var component = new T();
      component.gameObject = this;
      components.Add(component);
      return component;
    }

    public T GetComponent<T>() where T : Component {
      return (T)components.Find(c => c is T);
    }

    public void SetActive(bool value) {
      activeSelf = value;
    }

    /// <summary>
    /// Components lacking the method are skipped silently; Unity's SendMessage logs an error by
    /// default when no receiver is found.
    /// </summary>
    public void SendMessage(string methodName) {
      foreach (var c in components) {
        var method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null) method.Invoke(c, null);
      }
    }
  }

  public class Transform : Component {
    public Vector3 position;
    List<Transform> children = new List<Transform>();
    public Transform GetChild(int index) { return children[index]; }
    /// <summary>
    /// Unlike Unity, this does not detach the child from a former parent.
    /// </summary>
    public void SetParent(Transform parent) { parent.children.Add(this); }
  }

  public class RectTransform : Transform {}

  public struct Vector3 {
    public float x, y, z;
    public static implicit operator Vector3(Vector2 v) { return new Vector3 { x = v.x, y = v.y }; }
  }

  public struct Vector2 {
    public float x, y;
    public static implicit operator Vector2(Vector3 v) { return new Vector2 { x = v.x, y = v.y }; }
    /// <summary>
    /// Unity's Vector2.Lerp clamps t to 0..1; this stub does not.
    /// </summary>
    public static Vector2 Lerp(Vector2 a, Vector2 b, float t) {
      return new Vector2 { x = a.x + (b.x - a.x) * t, y = a.y + (b.y - a.y) * t };
    }
  }

  public static class Time {
    public static float timeSinceLevelLoad;
  }

  public enum KeyCode { None, Escape }

  public static class Input {
    public static KeyCode released;
    public static bool GetKeyUp(KeyCode key) { return key == released; }
  }

  public static class Debug {
    public static void Log(object message) { Console.WriteLine(message); }
  }

  public static class Application {
    public static bool isPlaying = true;
    public static void OpenURL(string url) { Console.WriteLine("Open " + url); }
    public static void Quit() {
      Console.WriteLine("Quit");
      isPlaying = false;
    }
  }

  public class LocalUser {
    public bool authenticated;
    /// <summary>
    /// Always succeeds at once, unlike Unity, where the platform decides.
    /// </summary>
    public void Authenticate(Action<bool> callback) {
      authenticated = true;
      callback(true);
    }
  }

  public static class Social {
    public static LocalUser localUser = new LocalUser();

    public static void ReportScore(long score, string board, Action<bool> callback) {
      Console.WriteLine("Report {0} to {1}", score, board);
      callback(true);
    }

    public static void ReportProgress(string id, double progress, Action<bool> callback) {
      Console.WriteLine("Report {0} to {1}", progress, id);
      callback(true);
    }

    public static void ShowLeaderboardUI() { Console.WriteLine("Leaderboard"); }
    public static void ShowAchievementsUI() { Console.WriteLine("Achievements"); }
  }
}

namespace UnityEngine.UI {
  public class Text : Component {
    public string text;
  }
}

namespace UnityEngine.SocialPlatforms.GameCenter {
  public static class GameCenterPlatform {
    public static void ShowDefaultAchievementCompletionBanner(bool value) {
      Console.WriteLine("Achievement banner " + value);
    }
  }
}
