/*
 * Takes control of dice views under a parent GameObject and camera, with a multiroll flag and an
 * optional Bounce. Ready, Roll and RollStarted are promises for sequencing.
 */
using UnityEngine;
using strange.extensions.promise.api;

namespace Belvalio
{
    public interface IMetaDiceController
    {
        void Release();

        void Update();

        IPromise Ready();

        void Control(GameObject parent, Camera camera, bool multiroll, params IDiceView[] dice);

        void Control(GameObject parent, Camera camera, bool multiroll, Bounce bounce, params IDiceView[] dice);

        IPromise RollStarted { get; }

        bool IsRollStarted { get; }

        IPromise Roll();
    }
}
