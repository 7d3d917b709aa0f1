/*
 * Shrinks the object's scale by one unit per frame on every axis while x is positive, and clamps
 * the scale to zero once x drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class FailAn : MonoBehaviour {
  public float speed;

  public virtual void Start() {}

  public virtual void Update() {
    if (transform.localScale.x > 0) {
      transform.localScale = transform.localScale + new Vector3(-1, -1, -1);
    }

    if (transform.localScale.x < 0) {
      transform.localScale = Vector3.zero;
    }
  }
}
