namespace SplineTool
{
	/// <summary>
	/// Where the player's train is on its track: MoveObject sets it, the level scripts read it.
	/// </summary>
	public static class FollowSpline
	{
		// Index of the last track point reached; MoveObject sets it to 0 when a level starts.
		public static int _currPoint;
	}
}
