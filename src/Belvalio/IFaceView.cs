/*
 * View component for one face with a settable variant, sprite and highlight flag; Copy returns
 * another IFaceView.
 */
using fertilizer.unity;
using strange.extensions.mediation.api;
using UnityEngine;

namespace Belvalio
{
    public interface IFaceView : IComponent, IView
    {
        FaceType Type { get; }

        IFaceVariant Face { get; set; }

        bool Highlight { get; set; }

        IFaceView Copy();

        Sprite Sprite { get; set; }

        GameObject Highlighter { get; }
    }
}
