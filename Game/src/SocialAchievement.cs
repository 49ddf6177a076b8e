/// <summary>
/// The achievements; the value is the key in profile.achievements and the name the id reported to Social.
/// </summary>
public enum SocialAchievement
{
	Newbie,
	Daily,
	Rat,
	Shopper,
	Shopaholic,
	BigSpender,
	Level5,
	Level10,
	Level28,
	GoalGetter,
	GoalCrusher,
	WeeklyWinner,
	RingFinder,
	PetFinder,
	Collector,
	Combo10,
	Combo25,
	Combo50
}
