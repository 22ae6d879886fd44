/*
 * Callback that receives TouchInput when a touch begins; passed to IToucher.Touch.
 */
namespace fertilizer.touch
{
	public interface IOnTouchBegin
	{
		void OnTouchBegin(TouchInput input);
	}
}
