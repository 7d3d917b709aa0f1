// A stand-in for the Unity engine: the touches and keys of the frame, which the host gives.
namespace UnityEngine {
  public static class Input {
    public static int touchCount => Engine.Touches.Count;

    public static Touch GetTouch(int index) => Engine.Touches[index];

    public static bool GetKeyDown(KeyCode key) => Engine.Keys.Contains(key);
  }

  /// <summary>
  /// position is in screen pixels from the top left corner, as GUITexture.pixelInset is.
  /// </summary>
  public class Touch {
    public Vector2 position;

    public TouchPhase phase;
  }

  public enum TouchPhase {
    Began,
    Stationary,
    Ended
  }

  public enum KeyCode {
    Escape
  }
}
