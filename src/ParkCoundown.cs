using UnityEngine;

[System.Serializable]
public class ParkCoundown : MonoBehaviour {
  [System.NonSerialized]
  public static float CoundownOk;

  public virtual void Start() {
    CoundownOk = 0;
  }

  /// <summary>
  /// Counts the seconds that all four corners have been inside the spot during a live run.
  /// GoCoundown resets it when a corner leaves.
  /// </summary>
  public virtual void Update() {
    if (ParkLd.LdOK == true && ParkRd.RdOK == true && ParkRup.RUpOK == true && ParkLup.LUpOK == true) {
      if (Crack.CrackOver == false && Man.Win == false && Hbar.TimeOver == false && GameButton.PauseOk == false) {
        CoundownOk += Time.deltaTime;
      }
    }
  }
}
