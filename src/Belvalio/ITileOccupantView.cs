/*
 * Occupant on the grid that is itself an ITileOccupantSettings and also holds a settable Settings
 * object. It adds runtime state: health and armor, grid location, occupant state with a change
 * event, stun, visibility, loot and an active recipe. Most members are properties; the actions are
 * Destroy, ClearLoot, Play, Stun, Examined, Inflict and a conditional state change.
 */
using fertilizer.unity;
using fertilizer.io;
using fertilizer.geom;
using strange.extensions.mediation.api;
using System.Collections.Generic;
using System;
using UnityEngine;

namespace Belvalio
{
    public interface ITileOccupantView : IHasRecipe, ITileOccupantSettings
    {
        ITileOccupantSettings Settings { get; set; }
        Vector2 LocalPosition { get; set; }
        int Health { get; set; }
        int Armor { get; set; }
        int FullHealth { get; }
        IOccupantFrame OccupantFrame { get; }

        Coordinate Location { get; set; }
        /// <summary>
        /// AllLocation returns a list of coordinates and Lowest a single one, alongside the Width
        /// and Height declared below.
        /// </summary>
        List<Coordinate> AllLocation { get; }
        IOccupantMover Mover { get; }

        OccupantState State { get; set;}

        IOccupantInfoContainer InfoContainer { get; }

        bool Collectable { get; }
        Sprite CollectableIcon { get; }
        Sprite CollectableImage { get; }

        bool DestroyOnGroundZero { get; }

        int TurnStartDistance { get; set; }

        Coordinate Lowest { get; }

        bool Visible { get; set; }

        /// <summary>
        /// Is takes a params array, so any number of states can be passed in one call.
        /// </summary>
        bool Is(params OccupantState[] states);

        void Play(OccupantAnimation animation);

        bool HasSkillCounter { get; }

        int SkillCountDown { get; set; }

        int Width { get; }

        int Height { get; }

        IRecipeExecutor ActiveRecipe { get; set; }

        IAttackModifier AttackModifier { get; set; }

        /// <summary>
        /// Redeclares Loots with a setter. This hides the get-only Loots of ITileOccupantSettings,
        /// so access through the settings interface stays read-only.
        /// </summary>
        List<IHasLoot> Loots { get; set; }

        bool Dying { get; }

        bool Stationary { get; }

        void Destroy();
        void ClearLoot ();

        bool Silenced { get; }

        event Action<ITileOccupantView, OccupantState, OccupantState> OccupantStateChange;

        OccupantReplaceGroup TransformTo { get; set; }

        GameObject Effectee { get; }

        Coordinate InitialLocation { get; set; }

        bool VisibleOnGrid { get; set; }

        bool Attached { get; }

        GameObject BodyParts { get; }

        bool Stunnable { get; set; }
        /// <summary>
        /// Stun takes the stunned flag and a visibleOnly flag, while Stunnable is settable and
        /// Stunned is read separately.
        /// </summary>
        void Stun (bool stunned, bool visibleOnly);
        bool Stunned { get; }

        /// <summary>
        /// Takes the state expected now and the state to change to, and returns a bool.
        /// </summary>
        bool SetStateIf(OccupantState isCurrent, OccupantState changeTo);

        void Examined(bool examine);

        OccupantInfoSettings OverrideInfoSettings { get; }

        int SingleHeartDamage { get; }

        /// <summary>
        /// Uses the fully qualified promise type because this file does not import the promise
        /// namespace.
        /// </summary>
        strange.extensions.promise.api.IPromise Inflict(int totalDamage);
    }
}
