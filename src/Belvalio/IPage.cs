/*
 * Page view with folding, content and turning-page parts. Setup takes an episode. NextPage and
 * PreviousPage take a completion action, optionally with a float update callback. Turning reports
 * a turn in progress.
 */
using strange.extensions.mediation.api;
using fertilizer.unity;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
    public interface IPage : IComponent, IView
    {
        RectTransform FoldingPart { get; }
        RectTransform ContentContainer { get; }
        Image TurningPage { get; }
        bool Turning { get; }
        void Setup(IEpisode e);
        void Show();
        void NextPage (System.Action onComplete);
        void NextPage(System.Action onComplete, System.Action<float> onUpdateCallback);
        void PreviousPage (System.Action onComplete);
        void PreviousPage (System.Action onComplete, System.Action<float> onUpdateCallback);
    }
}
