/*
 * Shows the face texture indexed by Hbar.FaceC, which ranges from 0 to 5, so the array needs six
 * entries.
 */
using UnityEngine;

[System.Serializable]
public class FaceGui : MonoBehaviour {
  public Texture2D[] DiamondTexture;

  public virtual void Update() {
    guiTexture.texture = DiamondTexture[Hbar.FaceC];
  }
}
