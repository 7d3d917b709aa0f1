/*
 * Draws a start screen with Unity's immediate-mode GUI: a full-screen background texture and
 * buttons that load the "Menu" scene, open external store or web pages, or quit. Button rectangles
 * are laid out in a fixed 800×480 reference space and scaled to the real screen by a factor
 * computed once in Awake.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenu : MonoBehaviour
{
    public GUISkin StartSkin;

    public Texture BackGround;

    public GUISkin StartSkin2;

    public GUISkin StartSkin3;

    public GUISkin StartSkin4;

    public GUISkin StartSkin5;

    public GUISkin StartSkin6;

    public GUISkin StartSkin7;

    /// <summary>
    /// Each ...Pos is the centre of a button in 800×480 reference units, not a fraction of the
    /// screen; OnGUI subtracts half the size from it to get the Rect corner.
    /// </summary>
    public Vector2 Button1Pos = new Vector2(0.5f, 0.5f);

    public Vector2 Button2Pos = new Vector2(0.5f, 0.5f);

    public Vector2 Button3Pos = new Vector2(0.5f, 0.5f);

    public Vector2 Button4Pos = new Vector2(0.5f, 0.5f);

    public Vector2 Button5Pos = new Vector2(0.5f, 0.5f);

    public Vector2 Button6Pos = new Vector2(0.5f, 0.5f);

    public Vector2 Button7Pos = new Vector2(0.5f, 0.5f);

    public Vector2 Button8Pos = new Vector2(0.5f, 0.5f);

    public Vector2 ButtoncPos = new Vector2(0.5f, 0.5f);

    public Vector2 ButtoncSize = new Vector2(0.5f, 0.5f);

    public Vector2 Button1Size = new Vector2(100, 40);

    public Vector2 Button2Size = new Vector2(100, 40);

    public Vector2 Button3Size = new Vector2(100, 40);

    public Vector2 Button4Size = new Vector2(100, 40);

    public Vector2 Button6Size = new Vector2(100, 40);

    public Vector2 Button8Size = new Vector2(100, 40);

    public Vector2 ButtonnewSize = new Vector2(100, 40);

    public Vector2 ButtonnewPos = new Vector2(0.5f, 0.5f);

    public Vector2 ButtonmPos = new Vector2(0.5f, 0.5f);

    public Vector2 ButtonmSize = new Vector2(0.5f, 0.5f);

    public Vector2 ButtonzPos = new Vector2(0.5f, 0.5f);

    private float baseW = 800;

    private float baseH = 480;

    private Vector2 scale;

    [NonSerialized]
    public static int SLevelGo;

    private bool Preload;

    public virtual void Awake()
    {
        // Uses float division because baseW and baseH are floats. A 1600×960 screen gives scale
        // (2, 2), while 1280×480 gives (1.6, 1), which stretches buttons sideways. The scale is
        // computed only here, so a later change of screen size is not picked up.
        scale = new Vector2(
            Screen.width / baseW,
            Screen.height / baseH
        );
    }

    public virtual void Start()
    {
    }

    public virtual void OnGUI()
    {
        // Drawn before ScaleAroundPivot, so the background fills the screen in real pixels while
        // everything after it uses reference units.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BackGround);
        // Scales around the top-left corner. With scale (2, 2), a button centred at (400, 240)
        // with size (100, 40) gets Rect (350, 220, 100, 40) and covers pixels 700–900 across and
        // 440–520 down.
        GUIUtility.ScaleAroundPivot(scale, Vector2.zero);
        GUI.skin = StartSkin;

        if (GUI.Button(new Rect(Button1Pos.x - Button1Size.x / 2, Button1Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), "Start"))
        {
            Preload = true;
            Application.LoadLevel("Menu");
        }

        // Positioned by Button2Pos but sized by Button1Size, as Exit is; MoreGames takes
        // Button2Size.
        if (GUI.Button(new Rect(Button2Pos.x - Button1Size.x / 2, Button2Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), "Rate"))
        {
            Application.OpenURL("market://details?id=com.example.CarKing");
        }

        if (GUI.Button(new Rect(Button3Pos.x - Button2Size.x / 2, Button3Pos.y - Button2Size.y / 2, Button2Size.x, Button2Size.y), "MoreGames"))
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        }

        if (GUI.Button(new Rect(Button4Pos.x - Button1Size.x / 2, Button4Pos.y - Button1Size.y / 2, Button1Size.x, Button1Size.y), "Exit"))
        {
            Application.Quit();
        }

        // GUI.skin is swapped before each unlabeled button, so each draws with its own skin's
        // button style. The empty text leaves the skin's graphics as the only content.
        GUI.skin = StartSkin4;

        if (GUI.Button(new Rect(Button8Pos.x - Button8Size.x / 2, Button8Pos.y - Button8Size.y / 2, Button8Size.x, Button8Size.y), string.Empty))
            Application.OpenURL("https://www.facebook.com/ExampleStudio");

        GUI.skin = StartSkin2;

        if (GUI.Button(new Rect(Button5Pos.x - ButtonnewSize.x / 2, Button5Pos.y - ButtonnewSize.y / 2, ButtonnewSize.x, ButtonnewSize.y), string.Empty))
            Application.OpenURL("market://details?id=com.example.Bus2");

        GUI.skin = StartSkin3;

        if (GUI.Button(new Rect(ButtonmPos.x - ButtonmSize.x / 2, ButtonmPos.y - ButtonmSize.y / 2, ButtonmSize.x, ButtonmSize.y), string.Empty))
            Application.OpenURL("market://details?id=com.example.Ni");

        GUI.skin = StartSkin5;

        if (GUI.Button(new Rect(ButtonzPos.x - ButtonmSize.x / 2, ButtonzPos.y - ButtonmSize.y / 2, ButtonmSize.x, ButtonmSize.y), string.Empty))
            Application.OpenURL("market://details?id=com.example.AS");

        GUI.skin = StartSkin6;

        // These last two share ButtoncSize, and the two before them share ButtonmSize.
        if (GUI.Button(new Rect(Button6Pos.x - ButtoncSize.x / 2, Button6Pos.y - ButtoncSize.y / 2, ButtoncSize.x, ButtoncSize.y), string.Empty))
            Application.OpenURL("market://details?id=com.example.AM");

        GUI.skin = StartSkin7;

        if (GUI.Button(new Rect(Button7Pos.x - ButtoncSize.x / 2, Button7Pos.y - ButtoncSize.y / 2, ButtoncSize.x, ButtoncSize.y), string.Empty))
            Application.OpenURL("market://details?id=com.example.Crime");
    }
}
