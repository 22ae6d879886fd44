/*
 * Unity view for the endless-mode entry, exposing its serialized Button to the mediator.
 */
using fertilizer.unity;
using UnityEngine.UI;

namespace Belvalio {
	public class EndlessLevelButton : UnityComponent, IEndlessLevelButton {
		
		[UnityEngine.SerializeField] private Button button;
		public Button Button {
			get { return button; }
		}
	}
}
