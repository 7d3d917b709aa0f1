/*
 * Drives the level timer. Update advances progress from 0 toward 1 over TimeOk seconds while play
 * runs, sets TimeOver once progress passes 1, and picks the FaceC index that FaceGui displays.
 * OnGUI draws the bar scaled from an 800x480 layout.
 */
using UnityEngine;

[System.Serializable]
public class Hbar : MonoBehaviour {
  public Hbar() {
    this.pos = new Vector2(20, 40);
    this.size = new Vector2(60, 20);
    this.baseW = 800;
    this.baseH = 480;
  }

  public float progress;

  public float Look;

  public float Times;

  public float TimeOk;

  public Vector2 pos;

  public Vector2 size;

  public Texture2D progressBarEmpty;

  public Texture2D progressBarFull;

  public Texture2D progressBarEmpty2;

  private float baseW;

  private float baseH;

  private Vector2 scale;

  public bool test;

  [System.NonSerialized]
  public static bool TimeOver;

  [System.NonSerialized]
  public static int FaceC;

  public virtual void Start() {
    TimeOver = false;
    // Times is the per-second rate: for example, a TimeOk of 20 gives 0.05, so progress reaches 1
    // after 20 seconds of running play.
    Times = 1 / TimeOk;
    FaceC = 0;
  }

  public virtual void Awake() {
    scale = new Vector2(Screen.width / baseW, Screen.height / baseH);
  }

  public virtual void OnGUI() {
    GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
    if (progress < 0.5f) {
      GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x, size.y), progressBarEmpty);
    }

    if (progress > 0.5f) {
      GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x, size.y), progressBarEmpty2);
    }

    GUI.DrawTexture(new Rect(pos.x, pos.y, -size.x * Mathf.Clamp01(progress), size.y), progressBarFull);
  }

  public virtual void Update() {
    Look = progress / Times;
    print(FaceC);
    if (progress < 1 && Crack.CrackOver == false && Man.Win == false && GameButton.PauseOk == false && GameStart.StartCanGo2 == true) {
      progress += Time.deltaTime * Times;
    }

    if (Man.Win == false && Crack.CrackOver == false) {
      // Bands of 0.2 map progress to faces 0 to 3, and progress past 1 maps to face 4. On an exact
      // boundary, or between 0.8 and 1, the previous face stays. A win forces face 5 and a crash
      // forces face 4, overriding the bands.
      if (progress < 0.2f) {
        FaceC = 0;
      }

      FaceC = progress > 0.2f && progress < 0.4f ? 1 : FaceC;
      FaceC = progress > 0.4f && progress < 0.6f ? 2 : FaceC;
      FaceC = progress > 0.6f && progress < 0.8f ? 3 : FaceC;
      FaceC = progress > 1 ? 4 : FaceC;
    }

    if (Man.Win == true) {
      FaceC = 5;
    }

    if (Crack.CrackOver == true) {
      FaceC = 4;
    }

    if (progress > 1) {
      print("Over");
      TimeOver = true;
    }
  }
}
