/*
 * Extends IEffectView with recipe state: the ingredient list, the GameObjects that show the
 * recipe, the recipe itself, and flags for full and partial matching.
 */
using System.Collections.Generic;
using UnityEngine;
using fertilizer.unity;
using strange.extensions.mediation.api;

namespace Belvalio {
  public interface IHasRecipe : IEffectView, IComponent, IView {
    List<IIngredient> Ingredients { get; }
    bool RecipeFull { get; }
    GameObject[] RecipeObjects { get; }
    IRecipe GetRecipe { get; }
    bool PartlyMatched { get; }
  }
}
