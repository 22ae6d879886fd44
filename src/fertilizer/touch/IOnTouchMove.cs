/*
 * Callback that receives TouchInput as a touch moves; passed to IToucher.Touch.
 */
namespace fertilizer.touch
{
	public interface IOnTouchMove
	{
		void OnTouchMove(TouchInput input);
	}
}
