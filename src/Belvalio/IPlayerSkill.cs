/*
 * Executable skill with a charge value, cast and activate effects, and a list of per-level data.
 * Its name and description text come from an ILang passed in, the description also taking a level,
 * and LoadResources receives the IResourceManager to load through.
 */
using System.Collections.Generic;
using fertilizer.io;

namespace Belvalio
{
    public interface IPlayerSkill : IExecutable
    {

        int Charge { get; }
        IEffect CastEffect { get; }
        IEffect ActivateEffect { get; }
        List<IPlayerSkillLevel> Levels { get; }
        string GetDescription(ILang lang, int level);
        string GetSkillName(ILang lang);
        void LoadResources(IResourceManager resourceManager);
    }
}
