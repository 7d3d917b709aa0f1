using UnityEngine;

[System.Serializable]
public class Man : MonoBehaviour {
  [System.NonSerialized]
  public static bool Win;

  public virtual void Start() {
    Win = false;
  }

  /// <summary>
  /// Parked for more than 5 s, where GoCoundown hides Coun, wins and unlocks the next level under
  /// the key that LoadStage reads.
  /// </summary>
  public virtual void Update() {
    if (ParkCoundown.CoundownOk > 5 && Win == false) {
      Win = true;
      if (Menu1.levelgo < 36) {
        PlayerPrefs.SetInt("level" + (Menu1.levelgo + 1) + "go", 1);
      }
    }
  }
}
