/*
 * Canvas view with a blurred background image and sprite. FadeIn takes time, delay and a sprite,
 * and FadeOut takes only time and delay; both return promises.
 */
using strange.extensions.promise.api;
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
    public interface IMetaBackgroundCanvas : IComponent, IView
    {
        Image BlurredBackground { get; set; }
        Sprite BlurredBackgroundTexture { get; set; }

        IPromise FadeIn(float time, float delay, Sprite texture);

        IPromise FadeOut(float time, float delay);
    }
}
