/*
 * Names the in-app purchase kinds; a hard currency bundle is the only one defined.
 */
namespace Belvalio
{
	public enum IAPType
	{
		HardCurrencyBundle
	}
}
