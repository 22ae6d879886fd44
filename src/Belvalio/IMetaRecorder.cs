/*
 * Shared meta state. It records the selected, completed and opened levels, the last level's type
 * and result, energy-cost and loot modifier lists, and a meta-scene visit counter. SelectLevel
 * defaults its parameters and episode to null and its energy cost to -1 when omitted. GoToNext
 * takes a progression, a level and a first-completion flag.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IMetaRecorder
    {
        bool EnteringLevel { get; set; }

        LevelType TypeOfLastLevel { get; set; }

        LevelResult ResultOfLastLevel { get; set; }

        SelectedLevel SelectedLevel { get; }

        CompletedLevel CompletedLevel { get; }

        OpenedLevel OpenedLevel { get; }

        List<IEnergyCostModifier> EnergyCostModifiers { get; }

        List<IResourceLootModifier> ResourceLootModifiers { get; }

        void SelectLevel(LevelMeta levelMeta, ILevelParameters parameters = null, int energyCost = -1, IEpisode ep = null);

        void SetCompletedLevel(LevelMeta completed);

        void SetOpenedLevel(LevelMeta opened);

        void MetaSceneVisited();

        void ClearLevels();

        ILevelParameters LevelParameters { get; }

        SelectLevelEvent LevelChange { get; }

        int LevelEnergyCost { get; }

        int MetaSceneVisitedCount { get; }

        void GoToNext(Progression progression, LevelMeta level, bool completedFirstTime);
    }
}
