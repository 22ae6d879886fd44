/*
 * Callback for the end of a touch, receiving TouchInput and the drag distance.
 */
namespace fertilizer.touch
{
	public interface IOnTouchEnd
	{
		void OnTouchEnd(TouchInput input, float dragDistance);
	}
}
