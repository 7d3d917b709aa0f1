using UnityEngine;

/// <summary>
/// Sensor at the car's left-down corner. LdOK is set while the corner is inside the parking spot.
/// </summary>
[System.Serializable]
public class ParkLd : MonoBehaviour {
  [System.NonSerialized]
  public static bool LdOK;

  public virtual void Start() {
    LdOK = false;
  }

  public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "park") {
      LdOK = true;
    }
  }

  public virtual void OnTriggerExit(Collider other) {
    if (other.gameObject.tag == "park") {
      LdOK = false;
    }
  }
}
