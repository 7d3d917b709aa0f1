using UnityEngine;

/// <summary>
/// Level select, laid out in an 800x480 virtual space that is scaled to the real screen.
/// </summary>
[System.Serializable]
public class Menu1 : MonoBehaviour {
  public Menu1() {
    this.Button1Pos = new Vector2(80, 90);
    this.ButtonStep = new Vector2(80, 100);
    this.Button1Size = new Vector2(70, 70);
    this.baseW = 800;
    this.baseH = 480;
  }

  [System.NonSerialized]
  public static int levelgo;

  public GUISkin StartSkin;

  public Vector2 Button1Pos;

  public Vector2 ButtonStep;

  public Vector2 Button1Size;

  private float baseW;

  private float baseH;

  private Vector2 scale;

  public virtual void Awake() {
    scale = new Vector2(Screen.width / baseW, Screen.height / baseH);
  }

  public virtual void OnGUI() {
    int i;
    // Level 1 is always open; level N opens once LoadStage.level{N}go is 1.
    int[] open = {
      1, LoadStage.level2go, LoadStage.level3go, LoadStage.level4go, LoadStage.level5go, LoadStage.level6go,
      LoadStage.level7go, LoadStage.level8go, LoadStage.level9go, LoadStage.level10go, LoadStage.level11go,
      LoadStage.level12go, LoadStage.level13go, LoadStage.level14go, LoadStage.level15go, LoadStage.level16go,
      LoadStage.level17go, LoadStage.level18go, LoadStage.level19go, LoadStage.level20go, LoadStage.level21go,
      LoadStage.level22go, LoadStage.level23go, LoadStage.level24go, LoadStage.level25go, LoadStage.level26go,
      LoadStage.level27go, LoadStage.level28go, LoadStage.level29go, LoadStage.level30go, LoadStage.level31go,
      LoadStage.level32go, LoadStage.level33go, LoadStage.level34go, LoadStage.level35go, LoadStage.level36go
    };

    GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
    GUI.skin = StartSkin;
    // Nine levels a row. Positions are button centers, as in the other menus.
    for (i = 0; i < 36; i++) {
      if (open[i] == 1 && GUI.Button(new Rect(Button1Pos.x + ((i % 9) * ButtonStep.x) - (Button1Size.x / 2), Button1Pos.y + ((i / 9) * ButtonStep.y) - (Button1Size.y / 2), Button1Size.x, Button1Size.y), (i + 1).ToString())) {
        levelgo = i + 1;
        Application.LoadLevel("preload");
      }
    }
  }
}
