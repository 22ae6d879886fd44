/*
 * Modify maps a resource and amount to a new integer amount, and ModifierString gives a text form.
 */
namespace Belvalio
{
	public interface IResourceLootModifier
	{
        int Modify (ResourceType resource, int amount);
        string ModifierString { get; }
	}
}
