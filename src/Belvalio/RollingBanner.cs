using System.Collections.Generic;
using System.Linq;
using fertilizer.promise;
using fertilizer.unity;
using strange.extensions.promise.api;

namespace Belvalio
{
	/// <summary>
	/// A banner that rolls out its parts one after another.
	/// </summary>
	public class RollingBanner : UnityComponent, IRollingBanner
	{
		public List<IBannerPart> Parts { get { return GetComponentsInChildren<IBannerPart>(true).ToList(); } }

		public bool Rolled { get; private set; }

		public IPromise Roll()
		{
			float duration;
			return Roll(out duration);
		}

		public IPromise Roll(out float duration)
		{
			duration = Parts.Sum(part => part.Duration);
			Rolled = true;
			return Parts.Aggregate(PromiseUtil.Success(), (rolled, part) => rolled.ThenP(part.Roll));
		}

		public void RollUp()
		{
			Rolled = false;
		}
	}

	/// <summary>
	/// The view that shows a level's challenge.
	/// </summary>
	public class ChallengeView : UnityComponent, IChallengeView
	{
		public UnityEngine.RectTransform RectTransform { get { return (UnityEngine.RectTransform)transform; } }
	}
}
