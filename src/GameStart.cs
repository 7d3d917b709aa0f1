/*
 * Runs the pre-play countdown. On the first frame, or whenever GameCanGo is set, Update starts
 * getReady. After 0.9 s getReady plays a sound and shows countdown3, one second later it shows
 * countdown2, and one second after that it sets StartCanGo2, the flag other scripts wait on before
 * physics, the timer and input take effect.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class GameStart : MonoBehaviour {
  public GameStart() {
    this.pos = new Vector2(20, 40);
    this.size = new Vector2(60, 20);
    this.Button1Pos = new Vector2(0.5f, 0.5f);
    this.Button1Size = new Vector2(0.5f, 0.5f);
    this.baseW = 800;
    this.baseH = 480;
  }

  public Texture2D countdown3;

  public Texture2D countdown2;

  public Vector2 pos;

  public Vector2 size;

  public Texture2D progressBarEmpty;

  public Vector2 Button1Pos;

  public Vector2 Button1Size;

  private Texture2D countdown;

  private bool showCountdown;

  [System.NonSerialized]
  public static bool StartCanGo2;

  public AudioClip CollectSound;

  private float baseW;

  private float baseH;

  private Vector3 scale;

  public bool InFoOk;

  public bool InO;

  [System.NonSerialized]
  public static bool GameCanGo;

  public virtual void Awake() {
    scale = new Vector3(Screen.width / baseW, Screen.height / baseH, 1);
  }

  public virtual void Start() {
    StartCanGo2 = false;
    GameCanGo = false;
  }

  public virtual void Update() {
    // InO is false on the first frame, and GameCanGo is cleared at once, so the coroutine starts
    // once per request.
    if (InO == false || GameCanGo == true) {
      GameCanGo = false;
      InO = true;
      StartCoroutine_Auto(getReady());
    }
  }

  public virtual IEnumerator getReady() {
    yield return new WaitForSeconds(0.9f);
    showCountdown = true;
    audio.PlayOneShot(CollectSound);
    countdown = countdown3;
    yield return new WaitForSeconds(1);
    countdown = countdown2;
    yield return new WaitForSeconds(1);
    StartCanGo2 = true;
    showCountdown = false;
  }

  public virtual void OnGUI() {
    // GUI.matrix scales 800x480 layout units to the screen: for example, a 1600x960 screen makes
    // every rect twice as large.
    GUI.matrix = Matrix4x4.Scale(scale);
    if (showCountdown) {
      GUI.DrawTexture(new Rect(Button1Pos.x - (Button1Size.x / 2), Button1Pos.y - (Button1Size.y / 2), Button1Size.x, Button1Size.y), countdown);
    }
  }
}
