/*
 * Builds die views from each die's handle. It sets the object's name, level and evolution, then
 * either resolves every face's settings and sprite by face type or copies them from given faces.
 * CreateDiceInUse turns a list of owned dice, by default the player's selected dice, into views,
 * optionally ordered by a positioner. Every view made is recorded in Dice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using fertilizer.sync;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// Makes die views from the dice's loaded prefabs, each at its level and evolution and with its
	/// faces' art; the prefabs are loaded once at the start, so every die is a new instance.
	/// </summary>
	public class DiceBuilder : IDiceBuilder
	{
		protected readonly IAvailableDice availableDice;
		protected readonly IFaceSettings faceSettings;
		protected readonly ISyncable<Player> player;
		private readonly List<IDiceView> dice = new List<IDiceView>();

		public DiceBuilder(IAvailableDice availableDice, IFaceSettings faceSettings, ISyncable<Player> player)
		{
			this.availableDice = availableDice;
			this.faceSettings = faceSettings;
			this.player = player;
		}

		/// <summary>
		/// The dice that the player plays with.
		/// </summary>
		protected virtual List<Dice> SelectedDice
		{
			get { return player.Data.Selected; }
		}

		public ICollection<IDiceView> Dice { get { return dice; } }

		public IDiceView Create(string dice, int level = 1, int evolution = 1, bool useCache = true)
		{
			return Create(availableDice.Find(dice), level, evolution, useCache);
		}

		public IDiceView Create(Dice dice, bool useCache = true)
		{
			// An owned Dice carries no evolution, so these views always start at evolution 1.
			return Create(dice.Name, dice.Level, 1, useCache);
		}

		public IDiceView Create(IDiceHandle diceHandle, int level = 1, int evolution = 1, bool useCache = true)
		{
			var view = diceHandle.Get();
			view.GameObject.name = diceHandle.DiceName;
			view.Level = level;
			view.Evolution = evolution;
			foreach (var face in view.Faces)
			{
				face.Face = faceSettings.Find(face.Type);
				face.Sprite = face.Face.DiceFace;
			}
			dice.Add(view);
			return view;
		}

		public List<IDiceView> CreateDiceInUse(IDicePositioner positioner)
		{
			return CreateDiceInUse(positioner, SelectedDice);
		}

		public List<IDiceView> CreateDiceInUse(IDicePositioner positioner, List<Dice> dice, int defaultDiceLevel = 1)
		{
			// Without a positioner the list's own order is kept; otherwise dice are sorted by
			// ascending GetPosition.
			var placed = positioner == null ? dice : dice.OrderBy(d => positioner.GetPosition(d)).ToList();
			// A level of 0 or less falls back to defaultDiceLevel, so a die at level 0 with the
			// default of 1 is built at level 1.
			return placed.Select(d => Create(d.Name, d.Level > 0 ? d.Level : defaultDiceLevel)).ToList();
		}

		public IDiceView Create(IDiceHandle diceHandle, List<IFace> faces)
		{
			var view = Create(diceHandle);
			var views = view.Faces;
			// Only the first min(faces.Count, Faces.Length) faces are copied; for example, four
			// given faces on a six-faced die leave the last two as Create set them by type.
			for (var i = 0; i < faces.Count && i < views.Length; i++)
			{
				((FaceView)views[i]).Type = faces[i].FaceType;
				views[i].Face = faces[i];
				views[i].Sprite = faces[i].DiceFace;
			}
			return view;
		}

		public IDiceView Create(string dice, List<IFace> faces)
		{
			return Create(availableDice.Find(dice), faces);
		}

		public void SetupFaces(IDiceView dice, Image[] faceImages, bool locked)
		{
			throw new NotImplementedException();
		}
	}
}
