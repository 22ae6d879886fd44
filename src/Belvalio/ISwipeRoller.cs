/*
 * Receives touch begin, move, end and blocked callbacks for dice views and rolls them. Roll
 * returns a promise and defaults real to true. Is takes a params array of DiceState values, and
 * OnRoll is a Unity event carrying a list of dice views. RollBlocked and ForceRoll are settable,
 * and Rollables lists the dice.
 */
using fertilizer.unity;

using TouchScript.Gestures.TransformGestures;
using TouchScript.Gestures;
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using fertilizer.io;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface ISwipeRoller : IOnTouchBegin<IDiceView>, 
        IOnTouchMove<IDiceView>, 
        IOnTouchEnd<IDiceView>, 
        IOnBlocked<IDiceView>
    {
        bool Rolling { get; }
        IPromise Roll (bool real = true);
        bool Is (params DiceState[] states);
        List<IDiceView> Rollables { get; }
        bool RollBlocked { get; set; }
        IForceRoll ForceRoll { get; set; }
        UnityEvent<List<IDiceView>> OnRoll { get; }

    }
}
