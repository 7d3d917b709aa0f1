/*
 * Freezes or releases this object's rigidbody each frame from the shared start, pause, win,
 * time-out and crash flags. On touching an object tagged "wall" it raises the crash flags that
 * other scripts read to show the fail screen, play the crash animation and shake the camera.
 */
using UnityEngine;

[System.Serializable]
public class Crack : MonoBehaviour {
  public ParticleSystem myParticles;

  [System.NonSerialized]
  public static bool CrackOver;

  [System.NonSerialized]
  public static bool CrackAnn;

  [System.NonSerialized]
  public static bool FailGui;

  public AudioClip CrackSound;

  public AudioClip NoSound;

  public virtual void Start() {
    CrackAnn = false;
    FailGui = false;
    CrackOver = false;
  }

  public virtual void Update() {
    if (!GameStart.StartCanGo2) {
      rigidbody.isKinematic = true;
    }

    if (GameStart.StartCanGo2 == true) {
      rigidbody.isKinematic = false;
    }

    // Once the countdown has finished, any one of the four end or pause flags keeps the body
    // kinematic, and physics runs only when all four are clear.
    if (GameStart.StartCanGo2 == true) {
      if (Hbar.TimeOver == true || GameButton.PauseOk == true || Man.Win == true || CrackOver == true) {
        rigidbody.isKinematic = true;
      }

      if (!Hbar.TimeOver && !GameButton.PauseOk && !Man.Win && !CrackOver) {
        rigidbody.isKinematic = false;
      }
    }
  }

  public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "wall") {
      audio.PlayOneShot(CrackSound);
      CrackOver = true;
      FailGui = true;
      rigidbody.isKinematic = true;
      CrackAnn = true;
      iPhoneUtils.Vibrate();
      myParticles.Play();
      DeadCam.ShotShock = true;
      audio.PlayOneShot(NoSound);
    }
  }
}
