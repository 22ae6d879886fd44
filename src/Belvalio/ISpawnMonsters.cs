/*
 * Monster skill with a spawn settings handle and a plop delay.
 */
using fertilizer.io;

namespace Belvalio
{
    public interface ISpawnMonsters : IMonsterSkill, IExecutable
    {
        TileOccupantSettingsHandle SpawnHandle { get; }

        float PlopDelay { get; }
    }
}
