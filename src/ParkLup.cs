using UnityEngine;

/// <summary>
/// Sensor at the car's left-up corner. LUpOK is set while the corner is inside the parking spot.
/// </summary>
[System.Serializable]
public class ParkLup : MonoBehaviour {
  [System.NonSerialized]
  public static bool LUpOK;

  public virtual void Start() {
    LUpOK = false;
  }

  public virtual void OnTriggerEnter(Collider other) {
    if (other.gameObject.tag == "park") {
      LUpOK = true;
    }
  }

  public virtual void OnTriggerExit(Collider other) {
    if (other.gameObject.tag == "park") {
      LUpOK = false;
    }
  }
}
