/*
 * Executable recipe with one ingredient, a MultiUse flag and a sorting layer name. It has a name
 * and short id, and two full-recipe effects: one for the recipe and one for its occupant.
 */
namespace Belvalio
{
    public interface IRecipe : IExecutable
    {

        IIngredient Ingredient { get; }

        bool MultiUse { get; }

        string SortingLayerName { get; }

        IEffect RecipeFull { get; }
        string Name { get; }
        string ShortId { get; }
        IEffect RecipeFullOccupant { get; }

    }
}
