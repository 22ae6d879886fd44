/*
 * View holding skull images and a difficulty text label, with setup methods taking a skull count
 * and the label text.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine.UI;

namespace Belvalio
{
    public interface ILevelDifficulty : IComponent, IView
    {
        Image[] Skulls { get; }
        Text DifficultyLabel { get; }
        void SetupSkulls(int count);
        void SetupDifficultyLabel(string text);
    }
}
