/*
 * Plays the "CarAn" animation and a sound once per crash, clearing the shared flag so the next
 * frame does not play them again.
 */
using UnityEngine;

[System.Serializable]
public class CrackAn : MonoBehaviour {
  public AudioClip CollectSound;

  public virtual void Start() {}

  public virtual void Update() {
    if (Crack.CrackAnn == true) {
      animation.Play("CarAn");
      audio.PlayOneShot(CollectSound);
      Crack.CrackAnn = false;
    }
  }
}
