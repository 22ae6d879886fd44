namespace fertilizer {
	/// <summary>
	/// The tweening library, for those who take it injected.
	/// </summary>
	public interface ILeanTween {
	}

	public class UnityLeanTween : ILeanTween {
	}
}
