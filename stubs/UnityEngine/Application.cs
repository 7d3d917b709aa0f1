// A stand-in for the Unity engine: scene loading, the device's services and PlayerPrefs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
  public static class Application {
    /// <summary>
    /// Takes effect after the frame, as in Unity.
    /// </summary>
    public static void LoadLevel(string name) {
      Engine.Next = name;
      Engine.Effects.Add("load " + name);
    }

    public static void OpenURL(string url) {
      Engine.Effects.Add("url " + url);
    }

    public static void Quit() {
      Engine.Effects.Add("quit");
    }
  }

  public static class iPhoneUtils {
    public static void Vibrate() {
      Engine.Effects.Add("vibrate");
    }
  }

  /// <summary>
  /// Kept as key=value lines in the file that PLAYERPREFS_FILE names, else playerprefs.txt in the
  /// working folder, so that they survive a restart of the game.
  /// </summary>
  public static class PlayerPrefs {
    private static string path;

    private static readonly Dictionary<string, int> prefs = new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue) => Prefs().TryGetValue(key, out var value) ? value : defaultValue;

    public static void SetInt(string key, int value) {
      // Scripts set the same value every frame; the file is written only when it changes.
      if (Prefs().TryGetValue(key, out var old) && old == value) {
        return;
      }
      prefs[key] = value;
      File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
    }

    private static Dictionary<string, int> Prefs() {
      var file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
      if (file != path) {
        path = file;
        prefs.Clear();
        foreach (var line in File.Exists(file) ? File.ReadAllLines(file) : new string[0]) {
          var pair = line.Split('=');
          prefs[pair[0]] = int.Parse(pair[1]);
        }
      }
      return prefs;
    }
  }
}
