using UnityEngine;

/// <summary>
/// Sensor at the car's right-down corner. RdOK is set while the corner is inside the parking spot.
/// </summary>
[System.Serializable]
public class ParkRd : MonoBehaviour {
  [System.NonSerialized]
  public static bool RdOK;

  public virtual void Start() {
    RdOK = false;
  }

  public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "park") {
      RdOK = true;
    }
  }

  public virtual void OnTriggerExit(Collider other) {
    if (other.gameObject.tag == "park") {
      RdOK = false;
    }
  }
}
