/// <summary>
/// The game modes, cast to and from int (profile.lastGameMode, the keys of currentGoals, statsBest and
/// statsTotals). Easy, SPJ and Adventure are older names of Classic, the mode with the weekly goal.
/// </summary>
public enum GameType
{
	Classic = 0,
	Casual = 1,
	Easy = Classic,
	SPJ = Classic,
	Adventure = Classic
}
