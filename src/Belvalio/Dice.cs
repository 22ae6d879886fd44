using Pathfinding.Serialization.JsonFx;

namespace Belvalio
{
	/// <summary>
	/// A die the player owns: its name, which is also its type, its level and whether it is
	/// selected for play.
	/// </summary>
	public class Dice
	{
		public Dice()
		{
		}

		public Dice(string name, int level, bool selected)
		{
			Name = name;
			Level = level;
			Selected = selected;
		}

		[JsonName("name")] public string Name { get; set; }
		[JsonName("level")] public int Level { get; set; }
		[JsonName("selected")] public bool Selected { get; set; }

		public string Type { get { return Name; } }

		public override bool Equals(object obj)
		{
			var other = obj as Dice;
			return other != null && other.Name == Name && other.Level == Level && other.Selected == Selected;
		}

		public override int GetHashCode()
		{
			return (Name ?? string.Empty).GetHashCode() ^ Level;
		}
	}
}
