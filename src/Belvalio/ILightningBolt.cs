/*
 * Monster skill carrying integer damage and an EffectLifecycle named Invoke.
 */
using fertilizer;

namespace Belvalio
{
    public interface ILightningBolt: IMonsterSkill
    {
        int Damage { get; }

        EffectLifecycle Invoke { get; }
    }
}
