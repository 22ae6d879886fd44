/*
 * Float visibility of a text effect, settable by property or by method.
 */
using UnityEngine;

namespace fertilizer.ui {
  public interface ITextAppearEffect {
    float Visible { get; set; }
    void SetVisible(float visible);
  }
}
