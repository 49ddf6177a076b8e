using UnityEngine;
using UnityEngine.UI;
using SuperPuckJamData;

/// <summary>
/// Texts of the announcement prefabs DisplayController flashes: goal complete, boss announce, boss
/// reward and special attack. Each prefab wires only the texts its Refresh writes.
/// </summary>
public class GoalComplete : MonoBehaviour 
{
	public Text textTitle;
	public Text textDescription;
	public Text textGold;

	public void Refresh (Goal goal)
	{
		textTitle.text = goal.name;
		textDescription.text = goal.description;
		// Same gold as the goal panel shows for it.
		textGold.text = Mathf.Round(goal.gold * GameController.game.masterGoldModifierGoals).ToString();
	}

	public void RefreshBoss (string Text, string Title)
	{
		textTitle.text = Title;
		textDescription.text = Text;
	}

	public void RefreshSpecial (string Text)
	{
		textTitle.text = Text;
	}
}
