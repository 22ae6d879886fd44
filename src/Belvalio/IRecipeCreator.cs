/*
 * Create takes an occupant view, a recipe and a list of face types and returns nothing.
 */
using System.Collections.Generic;

namespace Belvalio
{
    public interface IRecipeCreator
    {
        void Create(ITileOccupantView occupant, IRecipe recipe, List<FaceType> faces);
    }
}
