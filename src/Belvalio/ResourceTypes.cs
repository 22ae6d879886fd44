namespace Belvalio
{
	/// <summary>
	/// The three kinds of basic resource, one for each dice type.
	/// </summary>
	public enum BasicResource
	{
		Magic,
		Power,
		Luck
	}

	public enum ResourceType
	{
		Basic,
		Rare,
		Gold,
		Diamond
	}

	/// <summary>
	/// Where resources come from, as the analytics events report it.
	/// </summary>
	public enum ResourceSource
	{
		FORTUNETELLER,
		FILLENERGY,
		WATCHTOPLAY,
		LIVEEVENTMESSAGE,
		OFFER,
		IAP
	}

	/// <summary>
	/// What resources are spent on, as the analytics events report it.
	/// </summary>
	public enum ResourceSink
	{
		LEVELUP,
		FILLENERGY
	}
}
