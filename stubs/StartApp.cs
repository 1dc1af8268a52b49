// Stand-in for the StartApp ad SDK: a loaded ad is a flag, showing it a console line.
namespace StartApp {
  public static class StartAppWrapper {
    static bool loaded;

    public static void loadAd() {
      loaded = true;
    }

    public static bool onBackPressed(string gameObjectName) {
      if (!loaded) return false;
      System.Console.WriteLine("Ad shown for " + gameObjectName);
      loaded = false;
      return true;
    }
  }
}
