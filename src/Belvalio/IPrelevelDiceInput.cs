/*
 * Input surface for a row of dice views added by index. Every event reports the index involved:
 * OnSwap reports two indices, and OnEnter and OnExit add a boolean. Clear, CancelInput and the
 * OnCancel event are separate members, and PressScale is a read-only Vector2.
 */
using System;
using UnityEngine;

namespace Belvalio
{
    public interface IPrelevelDiceInput
    {
        event Action<int> OnClick;
        event Action<int> OnDown;
        event Action<int, bool> OnExit;
        event Action<int, bool> OnEnter;
        event Action<int, int> OnSwap;
        event Action<int> OnHold;
        event Action<int> OnCancel;
        void Clear ();
        void AddDiceView (IDiceView view, int index);

        void CancelInput ();
        Vector2 PressScale { get; }
    }
}
