/*
 * Editor view contract with one method that places a TileView at integer x, y.
 */
namespace Belvalio
{
    public interface ILevelEditorView
    {
        void AddTile(int x, int y, TileView tile);
    }
}
