using UnityEngine;

/// <summary>
/// Sensor at the car's right-up corner. RUpOK is set while the corner is inside the parking spot.
/// </summary>
[System.Serializable]
public class ParkRup : MonoBehaviour {
  [System.NonSerialized]
  public static bool RUpOK;

  public virtual void Start() {
    RUpOK = false;
  }

  public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "park") {
      RUpOK = true;
    }
  }

  public virtual void OnTriggerExit(Collider other) {
    if (other.gameObject.tag == "park") {
      RUpOK = false;
    }
  }
}
