/// <summary>
/// The leaderboards; the name is the board id reported to Social.
/// </summary>
public enum SocialLeaderboard
{
	Score,
	Distance,
	ScoreTotal,
	DistanceTotal,
	ScoreCasual,
	DistanceCasual,
	ScoreTotalCasual,
	DistanceTotalCasual
}
