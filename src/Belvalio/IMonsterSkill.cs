/*
 * Executable monster skill definition. It holds a duration, an activation effect with its delay
 * and handle, behaviour flags such as interruptible, replacing attack or blocking other skills,
 * and an integer priority. LoadResources takes the resource manager. GetInfo builds an InfoResult
 * from parameters and an ILang.
 */
using fertilizer;
using fertilizer.io;

namespace Belvalio
{
    public interface IMonsterSkill : IExecutable
    {
        string Name { get; }
        int Duration { get; }

        float ActivationEffectDelay { get; }

        IEffect ActivateEffect { get; }

        EffectHandle ActivateEffectHandle { get; }

        bool CountDownInGroundZero { get; }

        bool ActivateOnDestroy { get; }

        bool Interruptable { get; }

        bool WaitForEffect { get; }

        bool ReplaceAttack { get; }

        bool HideInfo { get; }

        void LoadResources(IResourceManager resourceManager);

        bool BlockOtherSkills { get; }
        int Priority { get; }

        MonsterSkill.InfoResult GetInfo(MonsterSkill.InfoParameters parameters, ILang lang);
    }
}
