/*
 * Dialog exposing three Unity UI buttons for music, sound and going back to the map. SetState
 * pushes both on/off flags at once, with a third flag for instant application.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using strange.extensions.mediation.api;
using fertilizer.unity;

namespace Belvalio
{
    public interface IPauseMenu : IDialog
    {
        Button MusicButton { get; }
        Button SoundButton { get; }
        Button BackToMapButton { get; }

        void SetState(bool musics, bool sounds, bool instant);

    }
}
