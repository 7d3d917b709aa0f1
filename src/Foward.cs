/*
 * Tracks a hold on the StopButton touch area. While it is held during play, it sets FowardOk and
 * FOk and accumulates F, upward or downward depending on GearChange.ChangeOk. Lifting the touch on
 * the button resets all three.
 */
using UnityEngine;

[System.Serializable]
public class Foward : MonoBehaviour {
  public GUITexture StopButton;

  [System.NonSerialized]
  public static bool FowardOk;

  [System.NonSerialized]
  public static bool FOk;

  [System.NonSerialized]
  public static float F;

  public virtual void Start() {
    F = 0;
    FowardOk = false;
    FOk = false;
  }

  public virtual void Update() {
    int touchCount;
    int i;
    Touch touch;

    touchCount = Input.touchCount;
    if (touchCount > 0) {
      for (i = 0; i < touchCount; i++) {
        touch = Input.GetTouch(i);
        if (StopButton.HitTest(touch.position) && Man.Win == false && Crack.CrackOver == false && Hbar.TimeOver == false) {
          FOk = true;
          FowardOk = true;
          if (GearChange.ChangeOk == false) {
            // F changes by the elapsed seconds on each held frame: for example, holding for 0.5 s
            // with ChangeOk false gives F about 0.5, and with ChangeOk true about -0.5.
            F += Time.deltaTime;
          }
          if (GearChange.ChangeOk == true) {
            F -= Time.deltaTime;
          }
        }

        if (touch.phase == TouchPhase.Ended && StopButton.HitTest(touch.position)) {
          FowardOk = false;
          F = 0;
          FOk = false;
          print("NoStop");
        }
      }
    }
  }
}
