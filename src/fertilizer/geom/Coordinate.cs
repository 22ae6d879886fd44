namespace fertilizer.geom {
	/// <summary>
	/// A place on a grid, by column and row.
	/// </summary>
	public struct Coordinate {
		public int X;
		public int Y;
	}
}
