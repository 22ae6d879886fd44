/*
 * A single Refresh call, with no arguments or result, for elements that size themselves.
 */
namespace Belvalio
{
	public interface IAutoElementSize
	{
		void Refresh ();
	}
}
