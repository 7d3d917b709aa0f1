/*
 * Shakes the camera after a crash. When the shared ShotShock flag is set, Shake records the
 * current pose and starts an intensity value, and Update applies that value as random jitter
 * around the recorded pose while lowering it every frame.
 */
using UnityEngine;

[System.Serializable]
public class DeadCam : MonoBehaviour {
  public bool OverOk;

  public Vector3 originPosition;

  public Quaternion originRotation;

  public float shake_decay;

  public float shake_intensity;

  [System.NonSerialized]
  public static bool ShotShock;

  public virtual void Start() {
    OverOk = false;
    ShotShock = false;
  }

  public virtual void Update() {
    if (ShotShock == true) {
      print("FUCK");
      Shake();
    }

    if (shake_intensity > 0) {
      transform.position = originPosition + (Random.insideUnitSphere * shake_intensity);
      transform.rotation = new Quaternion(
          originRotation.x + (Random.Range(-shake_intensity, shake_intensity) * 0.4f),
          originRotation.y + (Random.Range(-shake_intensity, shake_intensity) * 0.4f),
          originRotation.z + (Random.Range(-shake_intensity, shake_intensity) * 0.4f),
          originRotation.w + (Random.Range(-shake_intensity, shake_intensity) * 0.4f));
      shake_intensity -= shake_decay;
    }
  }

  public virtual void Shake() {
    originPosition = transform.position;
    originRotation = transform.rotation;
    // With a starting intensity of 0.05 and a decay of 0.001 per frame, the shake lasts about 50
    // frames before the intensity reaches zero.
    shake_intensity = 0.05f;
    shake_decay = 0.001f;
    OverOk = true;
    ShotShock = false;
  }
}
