/*
 * Holds the inspector references to the parts every dialog shares and gives them out read-only.
 * Dialog reads the frame, fill, banner and the title and button texts from here to paint and label
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Belvalio
{
	/// <summary>
	/// The frame, title and buttons that every dialog shares.
	/// </summary>
	public class DialogBase : MonoBehaviour, IDialogBase
	{
		[SerializeField] private Image frame;
		[SerializeField] private Image fill;
		[SerializeField] private Image banner;
		[SerializeField] private Text titleText;
		[SerializeField] private Button closeButton;
		[SerializeField] private Button bottomButton;
		[SerializeField] private Image bottomButtonImage;
		[SerializeField] private Text bottomButtonText;
		[SerializeField] private Effect hideEffect;
		[SerializeField] private Effect showEffect;

		public Image Frame { get { return frame; } }
		public Image Fill { get { return fill; } }
		public Image Banner { get { return banner; } }
		public Text TitleText { get { return titleText; } }
		public Button CloseButton { get { return closeButton; } }
		public Button BottomButton { get { return bottomButton; } }
		public Image BottomButtonImage { get { return bottomButtonImage; } }
		public Text BottomButtonText { get { return bottomButtonText; } }
		public Effect HideEffect { get { return hideEffect; } }
		public Effect ShowEffect { get { return showEffect; } }

		public void SetParent(Transform parent)
		{
			// Passing false keeps the local position, rotation and scale, so the frame keeps its
			// layout relative to the new parent rather than its world placement.
			transform.SetParent(parent, false);
		}

		public void SetActive(bool active)
		{
			gameObject.SetActive(active);
		}
	}
}
