/*
 * Executor for a recipe. RecipeFull has an overload taking the matching faces, and Refresh and
 * OnStart take no arguments. Done and RecipeBase are read-only, while Completed, ForceRefresh and
 * the HasRecipe owner are settable.
 */
using System.Collections.Generic;
using fertilizer.unity;

namespace Belvalio
{
    public interface IRecipeExecutor : IExecutor
    {
        void RecipeFull();
        void RecipeFull(List<FaceType> matchingFaces);
        void Refresh();
        void OnStart();

        bool Done { get; }

        bool Completed { get; set; }

        IRecipe RecipeBase { get; }

        IHasRecipe HasRecipe { get; set; }

        bool ForceRefresh { get; set; }
    }
}
