// A stand-in for the Unity engine: the frame loop that Unity runs for a scene, and what the host
// gives it (scene builders, the input of the next frame) and reads back (what was drawn and played).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public static class Engine {
    public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

    public static readonly List<GameObject> Objects = new List<GameObject>();

    public static readonly List<Touch> Touches = new List<Touch>();

    public static readonly List<KeyCode> Keys = new List<KeyCode>();

    public static Vector2? Click;

    /// <summary>
    /// Sounds, animations, particles, vibrations, loads, URLs and quits, in order.
    /// </summary>
    public static readonly List<string> Effects = new List<string>();

    /// <summary>
    /// The textures and buttons that the last frame drew.
    /// </summary>
    public static readonly List<string> Drawn = new List<string>();

    public static string Scene;

    internal static string Next;

    private static readonly List<Routine> routines = new List<Routine>();

    private static double time;

    /// <summary>
    /// Drops the scene's objects and builds the named scene anew. Statics stay, as in Unity.
    /// </summary>
    public static void Load(string name) {
      Objects.Clear();
      routines.Clear();
      Scene = name;
      Scenes[name]();
    }

    public static void Frame(float deltaTime) {
      var scripts = Objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

      Time.deltaTime = deltaTime;
      time += deltaTime;
      foreach (var script in Live(scripts).Where(s => !s.awoken)) {
        script.awoken = true;
        Send(script, "Awake");
      }
      foreach (var script in Live(scripts).Where(s => !s.started)) {
        script.started = true;
        Send(script, "Start");
      }
      foreach (var script in Live(scripts)) {
        Send(script, "Update");
      }
      foreach (var routine in routines.Where(r => r.wake <= time).ToList()) {
        Step(routine);
      }
      Drawn.Clear();
      foreach (var script in Live(scripts)) {
        GUI.matrix = Matrix4x4.identity;
        GUI.skin = null;
        Send(script, "OnGUI");
      }

      // A key press and a click last one frame; an ended touch is gone the frame after.
      Keys.Clear();
      Click = null;
      Touches.RemoveAll(t => t.phase == TouchPhase.Ended);
      Touches.ForEach(t => t.phase = TouchPhase.Stationary);
      if (Next != null) {
        Load(Next);
        Next = null;
      }
    }

    /// <summary>
    /// Sends OnTriggerEnter or OnTriggerExit to the scripts of an object. As in Unity, physics reaches
    /// only scripts that have started.
    /// </summary>
    public static void Trigger(GameObject target, string message, Collider other) {
      foreach (var script in target.components.OfType<MonoBehaviour>().Where(s => s.started).ToList()) {
        Send(script, message, other);
      }
    }

    /// <summary>
    /// Runs the coroutine up to its first wait, as StartCoroutine does.
    /// </summary>
    internal static void Run(IEnumerator routine) {
      var started = new Routine { steps = routine };
      routines.Add(started);
      Step(started);
    }

    private static void Step(Routine routine) {
      if (routine.steps.MoveNext()) {
        routine.wake = time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
      } else {
        routines.Remove(routine);
      }
    }

    /// <summary>
    /// Lazy, so a script whose object is switched off earlier in the same pass is skipped.
    /// </summary>
    private static IEnumerable<MonoBehaviour> Live(List<MonoBehaviour> scripts) => scripts.Where(s => s.gameObject.active);

    private static void Send(MonoBehaviour script, string message, params object[] args) {
      script.GetType().GetMethod(message)?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    private class Routine {
      public IEnumerator steps;

      public double wake;
    }
  }
}
