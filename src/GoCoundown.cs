/*
 * Shows Coun only while all four Park flags are set and ParkCoundown.CoundownOk is at most 5. It
 * resets CoundownOk to 0 as soon as any of the flags clears.
 */
using UnityEngine;

[System.Serializable]
public class GoCoundown : MonoBehaviour {
  public GameObject Coun;

  public virtual void Start() {}

  public virtual void Update() {
    if (ParkLd.LdOK == true && ParkRd.RdOK == true && ParkRup.RUpOK == true && ParkLup.LUpOK == true && ParkCoundown.CoundownOk <= 5) {
      Coun.active = true;
    } else {
      Coun.active = false;
    }

    if (ParkLd.LdOK == false || ParkRd.RdOK == false || ParkRup.RUpOK == false || ParkLup.LUpOK == false) {
      ParkCoundown.CoundownOk = 0;
    }
  }
}
