/*
 * Base for welcome dialogs that are tied to one live event type E. Setting LiveEvent stores the
 * typed event and applies subclass colors. UpdateColors also applies title and description colors
 * once an event is present.
 */
using fertilizer.debug;
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	public abstract class WelcomeDialog<E> : Dialog, IWelcomeDialog where E : ILiveEvent
	{
		[SerializeField] private Text eventTitle;
		[SerializeField] private Text eventDescription;

		public ILiveEvent LiveEvent
		{
			get { return liveEvent; }
			set
			{
				// Casting to E throws when a different event type is assigned.
				liveEvent = (E) value;
				UpdateEventColors();
			}
		}

		public Text EventTitle { get { return eventTitle; } }
		public Text EventDescription { get { return eventDescription; } }

		public int Period { get; set; }

		private E liveEvent;

		public E Event { get { return liveEvent; } }

		public override void UpdateColors()
		{
			base.UpdateColors();

			// Before an event is assigned, only the base dialog colors are applied.
			if (liveEvent != null)
			{
				eventTitle.SetShadowAndOutline(liveEvent.TitleColor);
				eventDescription.SetShadowAndOutline(liveEvent.DescriptionColor);
				UpdateEventColors();
			}
		}

		protected virtual void UpdateEventColors()
		{
		}
	}
}
