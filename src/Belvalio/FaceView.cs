/*
 * Shows one die face as a sprite with a face type, face variant and optional highlight, looking up
 * the highlight child and the sprite renderer on every access instead of caching them.
 */
using fertilizer.unity;
using UnityEngine;

namespace Belvalio
{
	/// <summary>
	/// One face of a die, drawn by its sprite renderer; the child Highlighter marks it.
	/// </summary>
	public class FaceView : UnityComponent, IFaceView
	{
		[SerializeField] private FaceType type;

		public FaceType Type
		{
			get { return type; }
			set { type = value; }
		}

		public IFaceVariant Face { get; set; }

		public GameObject Highlighter
		{
			get
			{
				// Without a child named Highlighter, Highlight reads false and its setter does
				// nothing.
				var highlighter = transform.Find("Highlighter");
				return highlighter == null ? null : highlighter.gameObject;
			}
		}

		public bool Highlight
		{
			get { return Highlighter != null && Highlighter.activeSelf; }
			set
			{
				if (Highlighter != null)
				{
					Highlighter.SetActive(value);
				}
			}
		}

		public Sprite Sprite
		{
			get { return GetComponent<SpriteRenderer>().sprite; }
			set { GetComponent<SpriteRenderer>().sprite = value; }
		}

		public IFaceView Copy()
		{
			return Clone<IFaceView>();
		}
	}
}
