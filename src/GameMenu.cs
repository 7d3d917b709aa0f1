/*
 * Draws the end-of-round and pause menu with the immediate-mode GUI, scaled from an 800x480
 * layout. Whenever a win, crash, time-out or pause flag is set, it offers Menu and Retry, and
 * during a plain pause it also offers Resume. After a win it shows a Next button that increments
 * Menu1.levelgo and reloads the "preload" scene. WinGo, set from Update while Man.Win holds, gates
 * the level step so that one click advances exactly one level.
 */
using UnityEngine;

[System.Serializable]
public class GameMenu : MonoBehaviour {
  /// <summary>
  /// The defaults put every button at (0.5, 0.5) with a 0.5 by 0.5 size, in 800x480 layout units
  /// rather than screen pixels.
  /// </summary>
  public GameMenu() {
    this.Button1Pos = new Vector2(0.5f, 0.5f);
    this.Button2Pos = new Vector2(0.5f, 0.5f);
    this.Button3Pos = new Vector2(0.5f, 0.5f);
    this.Button4Pos = new Vector2(0.5f, 0.5f);
    this.Button1Size = new Vector2(0.5f, 0.5f);
    this.Button2Size = new Vector2(0.5f, 0.5f);
    // 800x480 is the reference layout size that Awake divides the screen size by.
    this.baseW = 800;
    this.baseH = 480;
  }

  public Texture2D MenuGui;

  public Texture2D RetryGui;

  public Texture2D NextGui;

  public Texture2D ResumeGui;

  public Vector2 Button1Pos;

  public Vector2 Button2Pos;

  public Vector2 Button3Pos;

  public Vector2 Button4Pos;

  [System.NonSerialized]
  public static bool WinGo;

  public Vector2 Button1Size;

  public Vector2 Button2Size;

  public GUISkin StartSkin;

  private float baseW;

  private float baseH;

  private Vector2 scale;

  public virtual void Start() {
    WinGo = false;
  }

  public virtual void Update() {
    // Update sets WinGo again on every frame of a win, and only the Next chain clears it.
    if (Man.Win == true) {
      WinGo = true;
    }
  }

  /// <summary>
  /// The scale is computed once from the screen size at load: for example, a 1600x960 screen gives
  /// (2, 2), and a 1024x768 screen gives (1.28, 1.6), stretching the layout unevenly.
  /// </summary>
  public virtual void Awake() {
    scale = new Vector2(Screen.width / baseW, Screen.height / baseH);
  }

  public virtual void OnGUI() {
    // Scaling around the origin multiplies every following rect, so all the button rects below are
    // in layout units.
    GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
    // Any one of the four end or pause flags opens the menu, and StartSkin styles its buttons.
    if (Man.Win == true || Crack.CrackOver == true || Hbar.TimeOver == true || GameButton.PauseOk == true) {
      GUI.skin = StartSkin;
      // Each rect is centred on its position: for example, Button1Pos (400, 240) with size (200,
      // 80) gives a rect from (300, 200) to (500, 280).
      if (GUI.Button(new Rect(Button1Pos.x - (Button1Size.x / 2), Button1Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), MenuGui)) {
        Application.LoadLevel("Menu");
      }

      // Retry and Next both reload the "preload" scene, but Retry leaves Menu1.levelgo as it is.
      if (GUI.Button(new Rect(Button2Pos.x - (Button1Size.x / 2), Button2Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), RetryGui)) {
        Application.LoadLevel("preload");
      }

      // Resume appears only for a pause, not once the round has ended. It also clears PauseS so
      // the next pause plays its sound again.
      if (GameButton.PauseOk == true && Man.Win == false && Crack.CrackOver == false && Hbar.TimeOver == false) {
        if (GUI.Button(new Rect(Button4Pos.x - (Button2Size.x / 2), Button4Pos.y - (Button2Size.y / 2), Button2Size.x, Button2Size.y), ResumeGui)) {
          GameButton.PauseOk = false;
          GameButton.PauseS = false;
        }
      }
    }

    // The && short-circuits, so the Next button is only drawn and clickable after a win.
    if (Man.Win == true && GUI.Button(new Rect(Button3Pos.x - (Button1Size.x / 2), Button3Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), NextGui)) {
      // The checks run in order and each raises levelgo by one, so clearing WinGo is what stops
      // the following check from matching the new value in the same pass. For example, levelgo 1
      // becomes 2, and the level-2 check then fails on WinGo.
      if (Menu1.levelgo == 1 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 2;
        print("GOod");
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 2 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 3;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 3 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 4;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 4 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 5;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 5 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 6;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 6 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 7;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 7 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 8;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 8 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 9;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 9 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 10;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 10 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 11;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 11 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 12;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 12 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 13;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 13 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 14;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 14 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 15;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 15 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 16;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 16 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 17;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 17 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 18;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 18 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 19;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 19 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 20;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 20 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 21;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 21 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 22;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 22 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 23;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 23 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 24;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 24 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 25;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 25 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 26;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 26 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 27;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 27 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 28;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 28 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 29;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 29 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 30;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 30 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 31;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 31 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 32;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 32 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 33;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 33 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 34;
        Application.LoadLevel("preload");
      }

      if (Menu1.levelgo == 34 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 35;
        Application.LoadLevel("preload");
      }

      // No check matches 36 or above, so clicking Next at those values leaves levelgo unchanged
      // and loads nothing.
      if (Menu1.levelgo == 35 && WinGo == true) {
        WinGo = false;
        Menu1.levelgo = 36;
        Application.LoadLevel("preload");
      }
    }
  }
}
