/*
 * In-game tutorial naming one occupant through a settings handle.
 */
namespace Belvalio
{
    public interface IOccupantInfoTutorial : IInGameTutorial, ITutorial, IExecutable
    {
        TileOccupantSettingsHandle OccupantHandle { get; }
    }
}
