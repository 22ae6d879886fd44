/*
 * Minimal contract for anything that can be told to hide; Hide returns nothing.
 */
namespace Belvalio {
  public interface IHideable {
    void Hide();
  }
}
