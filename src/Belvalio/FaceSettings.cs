/*
 * Parses the faces list and the highlight offset from the data. Lookups by face type return the
 * first match, or null when there is none. RecipeFaces keeps the faces flagged as recipe, in data
 * order. Each Face parses its type and recipe flag; its Variants list starts empty, so Find
 * returns the face itself as its own variant.
 */
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// The faces of the game's data (Resources/Settings/Faces).
	/// </summary>
	public class FaceSettings : IFaceSettings
	{
		public FaceSettings(JsonData data)
		{
			Faces = Enumerable.Range(0, data["faces"].Count).Select(i => (IFace)new Face(data["faces"][i])).ToList();
			// Read as a double, so LitJson rejects a whole-number literal here.
			HighlightOffset = (float)(double)data["highlightOffset"];
		}

		public List<IFace> Faces { get; private set; }

		/// <summary>
		/// Recomputed on each read, in data order.
		/// </summary>
		public List<FaceType> RecipeFaces { get { return Faces.Where(face => face.Recipe).Select(face => face.FaceType).ToList(); } }

		public List<FaceType> GetRecipeFacesExcluding(params FaceType[] excluded)
		{
			return RecipeFaces.Where(face => !excluded.Contains(face)).ToList();
		}

		public IFace Find(FaceType faceType)
		{
			// With duplicate types, the first entry shadows the later ones.
			return Faces.FirstOrDefault(face => face.FaceType == faceType);
		}

		public IFace Find(IFaceView face)
		{
			return Find(face.Type);
		}

		public IFaceView Face { get { return null; } }

		public float HighlightOffset { get; private set; }
	}

	/// <summary>
	/// One face type; it is its own default variant. Its art is a blank placeholder.
	/// </summary>
	public class Face : IFace
	{
		public Face(JsonData data)
		{
			// Throws when the type name isn't a FaceType.
			FaceType = (FaceType)System.Enum.Parse(typeof(FaceType), (string)data["type"]);
			Recipe = (bool)data["recipe"];
			Variants = new List<IFaceVariant>();
		}

		public FaceType FaceType { get; private set; }
		public bool Recipe { get; private set; }
		public string Name { get { return FaceType.ToString(); } }
		public string VariantName { get { return string.Empty; } }
		public List<IFaceVariant> Variants { get; private set; }

		public IFaceVariant Find(string variant)
		{
			// With Variants empty as constructed, any name, including null, returns this face.
			return Variants.FirstOrDefault(v => v.VariantName == variant) ?? this;
		}

		public Sprite DiceFace { get { return null; } }
		public Sprite RecipeFace { get { return null; } }
		public Sprite RecipeFaceCollected { get { return null; } }
		public Sprite ChallengeFace { get { return null; } }
		public SpriteRenderer Highlighter { get { return null; } }
		public IEffect HighlightEffect { get { return null; } }
		public IEffect UnHighlightEffect { get { return null; } }
	}
}
