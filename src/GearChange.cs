/*
 * Toggles the shared ChangeOk flag each time CButton is touched; Foward uses this flag to pick the
 * sign of F. The cantouch field latches the toggle until a touch ends.
 */
using UnityEngine;

[System.Serializable]
public class GearChange : MonoBehaviour {
  public GUITexture CButton;

  [System.NonSerialized]
  public static bool ChangeOk;

  public bool cantouch;

  public virtual void Start() {
    ChangeOk = false;
  }

  public virtual void Update() {
    int touchCount;
    int i;
    Touch touch;

    touchCount = Input.touchCount;
    if (touchCount > 0) {
      for (i = 0; i < touchCount; i++) {
        touch = Input.GetTouch(i);
        if (CButton.HitTest(touch.position)) {
          if (ChangeOk == false && cantouch == false) {
            ChangeOk = true;
            cantouch = true;
          }

          // Because the first branch sets cantouch, this branch cannot undo the same toggle in the
          // same pass.
          if (ChangeOk == true && cantouch == false) {
            ChangeOk = false;
            cantouch = true;
          }
        }

        if (touch.phase == TouchPhase.Ended) {
          cantouch = false;
        }
      }
    }
  }
}
