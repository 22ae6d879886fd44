namespace Belvalio
{
	/// <summary>
	/// Something an executor runs: effects, skills, recipes, phases, live events.
	/// </summary>
	public interface IExecutable
	{
	}
}
