/*
 * Plays the serialized clip on the AudioChannel.Sfx channel through the injected audio player each
 * time the object is clicked; with no clip assigned, a click does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using strange.extensions.mediation.impl;
using fertilizer.audio;
using fertilizer.util;

namespace fertilizer.ui
{
    public class ButtonSound : View, IPointerClickHandler
    {
        [SerializeField] private AudioClip onClick;

        public void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null)
            {
                AudioPlayer.Play(onClick, AudioChannel.Sfx, 0f);
            }
        }

        [Inject]
        public IAudioPlayer AudioPlayer
        {
            get;
            set;
        }
    }
}
