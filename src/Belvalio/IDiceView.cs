/*
 * Declares the contract for a dice object that is a component, an effect view and highlightable,
 * and that carries dice data: faces, a rolled result, a state, a level and evolution, skill data,
 * rendering handles and resource loading. State can be changed through the State setter or through
 * SetState, which returns a promise; StatePromise and the DiceStateChange event sit alongside
 * these. Resource use is driven from outside: callers pass an IResourceManager to Load and Unload.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Threading;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using strange.extensions.promise.api;
using fertilizer.unity;
using fertilizer.io;

namespace Belvalio {
	public interface IDiceView : IComponent, IEffectView, IHighlightable
	{
		bool SkillEnabled { get; set; }
		SimpleShadow Shadow { get; }
		IDiceLock Lock { get; }
		IDiceResult Result { get; set; }
		DiceState State { get; set; }
		IFaceView ResultFace { get; }
		IDiceProperties Properties { get; set; }
		Vector3 OriginalPosition { get; set; }
		Vector3 OriginalWorldPosition { get; }
		IFaceView[] Faces { get; }
		IFaceView Face(int face);
		bool Consumed { get; set; }
		Vector3 Size { get; }
		bool Is(DiceState state);
		/// <summary>
		/// A call with one DiceState binds to the Is(DiceState) overload above, because C# prefers
		/// a normal-form match over the expanded params form.
		/// </summary>
		bool Is(params DiceState[] states);
		bool Is(params FaceType[] faces);
		bool Unique { get; }
		BasicResource Type { get; }
		int StartingLevel { get; }
		FaceType[] PredefinedFaces { get; }
		IPlayerSkill Skill { get; set; }
		int Level { get; set; }
		int Evolution { get; set; }
		IDiceProgression Progression { get; }
		IPlayerSkillLevel SkillLevel { get; }
		LineRenderer Arrow { get; }
		/// <summary>
		/// Completion is reported through a callback here, while SetState reports through a
		/// promise.
		/// </summary>
		void RotateToResult(System.Action onResult);
		Color Color { get; }
		ParticleSystem GlowParticles { get; }
		ParticleSystem ChargedParticles { get; set; }

		bool Charged { get; }
		bool Replacement { get; set; }
		BoxCollider Collider { get; }
		/// <summary>
		/// Handlers receive the dice view and two DiceState values; which value is which is decided
		/// by implementers.
		/// </summary>
		event System.Action<IDiceView, DiceState, DiceState> DiceStateChange;
		event System.Action<IDiceView, int> AttacksChange;
		DiceBagInfoDialogColor DialogColor { get; }
		Portrait Portrait { get; }
		int GetFace (FaceType face);
		bool HasFace (FaceType face);
		int Attacks { get; set; }
		int FullCharge { get; }
		void RevertResult();
		List<FaceType> FaceTypes { get; }
		Vector3 RestingAngle { get; set; }
		IFaceView DoubleSword { get; set; }
		/// <summary>
		/// The two flags decide whether skill resources and properties are loaded as part of this
		/// call.
		/// </summary>
		void Load(IResourceManager resourceManager, bool loadSkillResources, bool loadProperties);
		void Unload(IResourceManager resourceManager);
		ElementType Element { get; }
		IAbility Ability { get; }
		Sprite GachaBadge { get; }
		IPromise SetState(DiceState state);
		IPromise StatePromise {get;}
		void SetVisible(bool visible);

		Material Material { get; set; }
		Material SharedMaterial { get; set; }
		int StartEvolution { get; }

		int GetShardCost(bool unlocked);
		Sprite Thumbnail { get; }
		Sprite BossCard { get; }
	}
}
