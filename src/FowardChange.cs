/*
 * Swaps this GUI texture between C1 and C2, depending on whether Foward.FOk reports the button as
 * held.
 */
using UnityEngine;

[System.Serializable]
public class FowardChange : MonoBehaviour {
  public Texture2D C1;

  public Texture2D C2;

  public virtual void Start() {}

  public virtual void Update() {
    if (Foward.FOk == false) {
      guiTexture.texture = C1;
    }

    if (Foward.FOk == true) {
      guiTexture.texture = C2;
    }
  }
}
