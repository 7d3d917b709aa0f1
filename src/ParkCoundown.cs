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
    var isTrue = true;

    if (ParkLd.LdOK == isTrue && ParkRd.RdOK == isTrue && ParkRup.RUpOK == isTrue && ParkLup.LUpOK == isTrue) {
      if (Crack.CrackOver == false && Man.Win == false && Hbar.TimeOver == false && GameButton.PauseOk == false) {
        CoundownOk += Time.deltaTime;
      }
    }
  }
}
