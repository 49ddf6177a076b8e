/// <summary>
/// What a GoalPanel shows: the current goals, the weekly goal or the events.
/// </summary>
public enum GoalSelectorMode
{
	Normal,
	Weekly,
	Events
}
