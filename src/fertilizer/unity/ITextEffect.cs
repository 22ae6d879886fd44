using UnityEngine;

namespace fertilizer.unity {
	/// <summary>
	/// Defines an effect present in the text such as shadow and outline
	/// </summary>
  public interface ITextEffect {

	  /// <summary>
	  /// Flag indicating whether effect is enabled
	  /// </summary>
	  bool Enabled { get; }

	  /// <summary>
	  /// Distance of the effect in X and Y
	  /// </summary>
	  Vector2 Distance { get; }

	  /// <summary>
	  /// Color of the effect
	  /// </summary>
	  Color Color { get; }

	  /// <summary>
	  /// Flag indicating whether alpha channel of the text letters
	  /// should be used for the effect
	  /// </summary>
	  bool UseGraphicAlpha { get; }
  }
}
