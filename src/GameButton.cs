/*
 * Pauses play from the Escape key or a touch on RetryButton, but only while no win, crash or
 * time-out has happened. It also shows or hides PauseGui every frame to match PauseOk. GameMenu's
 * resume button clears PauseOk and PauseS.
 */
using UnityEngine;

[System.Serializable]
public class GameButton : MonoBehaviour {
  public GUITexture RetryButton;

  [System.NonSerialized]
  public static bool PauseOk;

  public GameObject PauseGui;

  public AudioClip PauseSound;

  [System.NonSerialized]
  public static bool PauseS;

  public virtual void Start() {
    PauseOk = false;
    PauseS = false;
  }

  public virtual void Update() {
    int touchCount;
    int i;
    Touch touch;

    if (PauseOk == true) {
      PauseGui.SetActiveRecursively(true);
    }

    if (PauseOk == false) {
      PauseGui.SetActiveRecursively(false);
    }

    if (Man.Win == false && Crack.CrackOver == false && Hbar.TimeOver == false) {
      if (Input.GetKeyDown(KeyCode.Escape)) {
        PauseOk = true;
        audio.PlayOneShot(PauseSound);
      }

      touchCount = Input.touchCount;
      if (touchCount > 0) {
        for (i = 0; i < touchCount; i++) {
          touch = Input.GetTouch(i);
          if (RetryButton.HitTest(touch.position)) {
            // PauseS keeps a held touch from replaying the pause sound every frame until resume
            // clears it.
            if (PauseS == false) {
              audio.PlayOneShot(PauseSound);
              PauseS = true;
            }

            PauseOk = true;
          }
        }
      }
    }
  }
}
