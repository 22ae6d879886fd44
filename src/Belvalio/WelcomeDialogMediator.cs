/*
 * Base mediator for live-event welcome dialogs: before opening it styles the title, description
 * and colours from the event, then waits for the player to load before calling Ready, and close
 * records the event as read with the given action.
 */
using fertilizer;
using fertilizer.sync;
using strange.extensions.promise.api;

namespace Belvalio {
	public abstract class WelcomeDialogMediator<D, E> : DialogMediator<D> where D : WelcomeDialog<E> where E : ILiveEvent {
		[Inject] public ILang Lang { get; set; }

		[Inject] public IPromise<ISyncable<Player>> PlayerPromise { get; set; }

		protected ISyncable<Player> player;

		protected override void onPreOpen() {
			View.EventTitle.SetShadowAndOutline(View.Event.TitleColor, Lang.Get(View.Event.Title));
			View.EventDescription.SetShadowAndOutline(View.Event.DescriptionColor, Lang.Get(View.Event.Description));
			View.Colors = View.Event.DialogColor;

			PlayerPromise.Then(player => {
				this.player = player;

				Ready(player);
			});
		}

		/// <summary>
		/// Relies on the player field, which is only set once PlayerPromise resolves.
		/// </summary>
		protected void close(string action) {
			player.Data.Read(View.Event.Id, View.Period, action);
			player.SaveNow();

			if (DialogStack.IsOpen(View)) {
				close();
			}
		}

		protected virtual void Ready(ISyncable<Player> player) {

		}
	}
}
