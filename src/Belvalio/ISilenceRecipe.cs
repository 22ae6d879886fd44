/*
 * Recipe adding an effect named for silencing skills.
 */
namespace Belvalio
{
    public interface ISilenceRecipe : IRecipe, IExecutable
    {
        IEffect SkillSilenceEffect { get; }

    }
}
