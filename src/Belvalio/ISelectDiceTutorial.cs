/*
 * Meta tutorial exposing the dice handle it works with.
 */
namespace Belvalio
{
	public interface ISelectDiceTutorial : IMetaTutorial
	{
		IDiceHandle TutorialDice { get; }
	}
}
