// A stand-in for the Unity engine: the immediate GUI. What a frame draws is kept in Engine.Drawn
// with its rect on the screen, for the host to show.
namespace UnityEngine {
  public static class GUI {
    public static GUISkin skin;

    public static Matrix4x4 matrix = Matrix4x4.identity;

    public static void DrawTexture(Rect position, Texture image) {
      Engine.Drawn.Add($"texture {image.name} at {matrix.Map(position)}");
    }

    public static bool Button(Rect position, Texture image) => Button(position, image.name);

    /// <summary>
    /// True on the frame a click lands inside the button as GUI.matrix puts it on the screen.
    /// </summary>
    public static bool Button(Rect position, string text) {
      var onScreen = matrix.Map(position);
      Engine.Drawn.Add($"button {text} skin {skin?.name} at {onScreen}");
      return Engine.Click.HasValue && onScreen.Contains(Engine.Click.Value);
    }
  }

  public static class GUIUtility {
    public static void ScaleAroundPivot(Vector2 scale, Vector2 pivot) {
      var m = GUI.matrix;
      GUI.matrix = new Matrix4x4 {
        m00 = m.m00 * scale.x,
        m11 = m.m11 * scale.y,
        m03 = ((m.m03 - pivot.x) * scale.x) + pivot.x,
        m13 = ((m.m13 - pivot.y) * scale.y) + pivot.y
      };
    }
  }
}
