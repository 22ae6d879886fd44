/*
 * Grid-targeting player skill with a replace effect and delay. GetHandleFor picks an occupant
 * settings handle by width and height.
 */
namespace Belvalio
{
    public interface IPolymorph : IGridTargetingSkill, IPlayerSkill
    {
        IEffect ReplaceEffect { get; }
        TileOccupantSettingsHandle GetHandleFor(int width, int height);
        float ReplaceDelay { get; }

    }
}
