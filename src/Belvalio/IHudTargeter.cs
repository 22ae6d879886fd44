/*
 * A touch targeter over IHighlightables that also exposes the touched one as a settable property.
 */
namespace Belvalio {
  public interface IHudTargeter : ITouchTargeter<IHighlightable> {
    IHighlightable Touched { get; set; }
  }
}
