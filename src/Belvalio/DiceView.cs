/*
 * Stands for one die in a scene. Serialized fields hold its art, and Read fills the data fields
 * (type, element, faces, progression, skill) and writes the face types into the child faces in
 * order. The State and Attacks setters raise change events. Result holds a face index that
 * ResultFace, RotateToResult and Is(FaceType) resolve through the child faces. Skill and
 * Properties can be overridden, and fall back to the die's own data or component. Many accessors
 * search the child components again on each read instead of caching them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fertilizer.io;
using fertilizer.unity;
using LitJson;
using strange.extensions.promise.api;
using strange.extensions.promise.impl;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// One die: its prefab (Dice/NAME) holds the faces as children; its type, element, faces and
	/// progression come from the game's data (Resources/Settings/Dice), which AvailableDice hands
	/// it when it loads the prefab.
	/// </summary>
	public class DiceView : UnityComponent, IDiceView
	{
		/// <summary>
		/// Defaults to white when the prefab sets no colour.
		/// </summary>
		[SerializeField] private Color color = Color.white;
		[SerializeField] private ParticleSystem glowParticles;
		[SerializeField] private DiceBagInfoDialogColor dialogColor;
		[SerializeField] private Portrait portrait = new Portrait();
		[SerializeField] private Sprite gachaBadge;
		[SerializeField] private Sprite thumbnail;
		[SerializeField] private Sprite bossCard;

		[SerializeField] private BasicResource type;
		[SerializeField] private ElementType element;
		[SerializeField] private bool unique;
		[SerializeField] private int startingLevel;
		[SerializeField] private int startEvolution;
		[SerializeField] private FaceType[] predefinedFaces;
		[SerializeField] private DiceProgression progression;
		[SerializeField] private PlayerSkill skill;
		/// <summary>
		/// An override that the Skill setter stores; while it is null, Skill gives the serialized
		/// skill.
		/// </summary>
		private IPlayerSkill otherSkill;
		/// <summary>
		/// An override that the Properties setter stores; while it is null, each read looks up the
		/// component again.
		/// </summary>
		private IDiceProperties properties;

		private DiceState state;
		private int attacks;
		/// <summary>
		/// Replaced by each SetState; before the first call, StatePromise returns this instance,
		/// which nothing in this class dispatches.
		/// </summary>
		private Promise statePromise = new Promise();

		public event Action<IDiceView, DiceState, DiceState> DiceStateChange;
		public event Action<IDiceView, int> AttacksChange;

		public BasicResource Type { get { return type; } }
		public ElementType Element { get { return element; } }
		public bool Unique { get { return unique; } }
		public int StartingLevel { get { return startingLevel; } }
		public int StartEvolution { get { return startEvolution; } }
		public FaceType[] PredefinedFaces { get { return predefinedFaces; } }
		public IDiceProgression Progression { get { return progression; } }

		public int Level { get; set; }
		public int Evolution { get; set; }
		public bool SkillEnabled { get; set; }
		public IDiceResult Result { get; set; }

		/// <summary>
		/// The die's own properties component, unless others are set.
		/// </summary>
		public IDiceProperties Properties
		{
			// The GetComponent fallback runs on every read, so setting null brings back the die's
			// own component.
			get { return properties ?? GetComponent<IDiceProperties>(); }
			set { properties = value; }
		}

		public Vector3 OriginalPosition { get; set; }
		public bool Consumed { get; set; }

		/// <summary>
		/// The skill of the die's data, unless another is set.
		/// </summary>
		public IPlayerSkill Skill
		{
			get { return otherSkill ?? skill; }
			set { otherSkill = value; }
		}

		public ParticleSystem ChargedParticles { get; set; }
		public bool Replacement { get; set; }
		public Vector3 RestingAngle { get; set; }
		public IFaceView DoubleSword { get; set; }

		public Color Color { get { return color; } }
		public ParticleSystem GlowParticles { get { return glowParticles; } }
		public DiceBagInfoDialogColor DialogColor { get { return dialogColor; } }
		public Portrait Portrait { get { return portrait; } }
		public Sprite GachaBadge { get { return gachaBadge; } }
		public Sprite Thumbnail { get { return thumbnail; } }
		public Sprite BossCard { get { return bossCard; } }

		/// <summary>
		/// Each of these three searches runs on every read, includes inactive children and returns
		/// the first match in hierarchy order.
		/// </summary>
		public SimpleShadow Shadow { get { return GetComponentInChildren<SimpleShadow>(true); } }
		public IDiceLock Lock { get { return GetComponentInChildren<IDiceLock>(true); } }
		public LineRenderer Arrow { get { return GetComponentInChildren<LineRenderer>(true); } }
		public BoxCollider Collider { get { return GetComponent<BoxCollider>(); } }
		public IAbility Ability { get { return GetComponent<IAbility>(); } }
		/// <summary>
		/// Builds a new list on each read that holds only this die's GameObject.
		/// </summary>
		public List<GameObject> HighlightGameObjects { get { return new List<GameObject> { gameObject }; } }

		public Vector3 OriginalWorldPosition
		{
			// OriginalPosition is local to the parent. For example, with an unrotated, unscaled
			// parent at (0,1,0), a value of (2,0,0) gives (2,1,0); with no parent, the value is
			// used as the world position.
			get { return transform.parent == null ? OriginalPosition : transform.parent.TransformPoint(OriginalPosition); }
		}

		/// <summary>
		/// Returns the collider's local size, not scaled by the transform, and zero when there is
		/// no BoxCollider.
		/// </summary>
		public Vector3 Size { get { return Collider == null ? Vector3.zero : Collider.size; } }

		public IFaceView[] Faces { get { return GetComponentsInChildren<IFaceView>(true); } }

		public IFaceView Face(int face)
		{
			// Indexes the child faces in hierarchy order, including inactive ones, so an index
			// outside 0 to Faces.Length-1 throws IndexOutOfRangeException.
			return Faces[face];
		}

		public List<FaceType> FaceTypes { get { return Faces.Select(face => face.Type).ToList(); } }

		public bool HasFace(FaceType face)
		{
			return FaceTypes.Contains(face);
		}

		public int GetFace(FaceType face)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The face that the result rolled, the result being a face's index.
		/// </summary>
		public IFaceView ResultFace { get { return Result == null ? null : Face(Result.Result); } }

		public void RevertResult()
		{
			// Steps back one RevertTo link per call; with no result or no RevertTo, the result
			// stays as it is.
			if (Result != null && Result.RevertTo != null)
			{
				Result = Result.RevertTo;
			}
		}

		public void RotateToResult(Action onResult)
		{
			// Snaps the rotation at once, with no tween, then calls onResult synchronously; Result
			// must be non-null.
			transform.localEulerAngles = Result.Rotation;
			onResult();
		}

		public DiceState State
		{
			get { return state; }
			set
			{
				// The old value is captured first so that listeners get (die, old, new); the event
				// fires even when the new value equals the old one.
				var old = state;
				state = value;
				if (DiceStateChange != null)
				{
					DiceStateChange(this, old, value);
				}
			}
		}

		public IPromise StatePromise { get { return statePromise; } }

		public IPromise SetState(DiceState state)
		{
			// Setting State first raises DiceStateChange, then the promise is replaced by one that
			// is already dispatched; anyone holding the previous StatePromise keeps the old
			// instance.
			State = state;
			statePromise = new Promise();
			statePromise.Dispatch();
			return statePromise;
		}

		public bool Is(DiceState state)
		{
			return State == state;
		}

		public bool Is(params DiceState[] states)
		{
			// Returns false when no states are passed.
			return states.Contains(State);
		}

		public bool Is(params FaceType[] faces)
		{
			// Returns false while there is no result to match.
			return ResultFace != null && faces.Contains(ResultFace.Type);
		}

		public int Attacks
		{
			get { return attacks; }
			set
			{
				// Raises AttacksChange on every assignment, including one that repeats the same
				// value.
				attacks = value;
				if (AttacksChange != null)
				{
					AttacksChange(this, value);
				}
			}
		}

		/// <summary>
		/// The skill's level at the die's level.
		/// </summary>
		public IPlayerSkillLevel SkillLevel
		{
			// Treats GetSkillLevel's result as 1-based; for example, a skill level of 3 reads
			// Levels[2]. With no skill, this throws NullReferenceException.
			get { return Skill.Levels[Progression.GetSkillLevel(Level) - 1]; }
		}

		/// <summary>
		/// For example, a Charge of 10 and a ReduceFullCharge of 2 give 8, so Charged turns true at
		/// 8 attacks; with no skill, the result is 0.
		/// </summary>
		public int FullCharge { get { return Skill == null ? 0 : Skill.Charge - SkillLevel.ReduceFullCharge; } }

		/// <summary>
		/// The Skill check keeps a die with no skill uncharged, even though its FullCharge of 0
		/// would be met.
		/// </summary>
		public bool Charged { get { return Skill != null && Attacks >= FullCharge; } }

		public int GetShardCost(bool unlocked)
		{
			throw new NotImplementedException();
		}

		public void SetVisible(bool visible)
		{
			// Only toggles the renderers, including those on inactive children; the GameObjects
			// and colliders stay active.
			foreach (var part in GetComponentsInChildren<Renderer>(true))
			{
				part.enabled = visible;
			}
		}

		public Material Material
		{
			// Uses the first child renderer; Unity's Renderer.material gives that renderer its own
			// material instance.
			get { return GetComponentInChildren<Renderer>(true).material; }
			set { GetComponentInChildren<Renderer>(true).material = value; }
		}

		public Material SharedMaterial
		{
			get { return Material; }
			set { Material = value; }
		}

		/// <summary>
		/// Takes the die's entry of the game's data; instances get it with the prototype's fields.
		/// </summary>
		public void Read(JsonData data)
		{
			// A missing key or a name outside the enum throws partway through, leaving the fields
			// before it already assigned.
			type = (BasicResource)Enum.Parse(typeof(BasicResource), (string)data["type"]);
			element = (ElementType)Enum.Parse(typeof(ElementType), (string)data["element"]);
			unique = (bool)data["unique"];
			startingLevel = (int)data["startingLevel"];
			startEvolution = (int)data["startEvolution"];
			predefinedFaces = Enumerable.Range(0, data["faces"].Count).Select(i => (FaceType)Enum.Parse(typeof(FaceType), (string)data["faces"][i])).ToArray();
			progression = new DiceProgression(data);
			// With no "skill" key, the skill is null, so Skill, FullCharge and Charged treat the
			// die as having none.
			skill = data.Keys.Contains("skill") ? new PlayerSkill(data["skill"]) : null;
			var faces = GetComponentsInChildren<FaceView>(true);
			// Stops at the shorter of the two lists. For example, 6 faces and 4 data faces set
			// only the first 4, and the other 2 keep their prefab types.
			for (var i = 0; i < faces.Length && i < predefinedFaces.Length; i++)
			{
				faces[i].Type = predefinedFaces[i];
			}
		}

		public void Load(IResourceManager resourceManager, bool loadSkillResources, bool loadProperties)
		{
			// Skill and Properties resolve their overrides first, so an override is the one that
			// gets loaded.
			if (loadSkillResources && Skill != null)
			{
				Skill.LoadResources(resourceManager);
			}
			if (loadProperties && Properties != null)
			{
				Properties.LoadResources(resourceManager);
			}
		}

		public void Unload(IResourceManager resourceManager)
		{
		}

		public EffectTarget Target(IComponent target)
		{
			return new EffectTarget(target.GameObject);
		}

		public EffectTarget Target(GameObject target, params GameObject[] targets)
		{
			// Keeps target first, followed by the others in the order given.
			return new EffectTarget(new[] { target }.Concat(targets).ToArray());
		}

		public EffectTarget TargetWithCameras(ICamera from, ICamera to, IHasPlane plane, GameObject target)
		{
			// Targets only the object; the cameras and the plane don't change the result.
			return new EffectTarget(target);
		}
	}
}
