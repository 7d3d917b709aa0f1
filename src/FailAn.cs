using UnityEngine;

[System.Serializable]
public class FailAn : MonoBehaviour {
  public float speed;

  public virtual void Start() {}

  public virtual void Update() {
    // Shrinks by one unit per frame, whatever the frame time.
    if (transform.localScale.x > 0) {
      transform.localScale = transform.localScale + new Vector3(-1, -1, -1);
    }

    // Once x goes below zero, all three axes are clamped to zero.
    if (transform.localScale.x < 0) {
      Vector3 scaleX = transform.localScale;
      scaleX.x = 0;
      transform.localScale = scaleX;

      Vector3 scaleY = transform.localScale;
      scaleY.y = 0;
      transform.localScale = scaleY;

      Vector3 scaleZ = transform.localScale;
      scaleZ.z = 0;
      transform.localScale = scaleZ;
    }
  }
}
