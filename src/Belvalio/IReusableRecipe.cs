/*
 * Recipe adding an effect for refreshing it.
 */
namespace Belvalio
{
    public interface IReusableRecipe : IRecipe, IExecutable
    {

        IEffect RecipeRefreshEffect { get; }

    }
}
