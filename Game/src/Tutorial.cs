using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// First run walk-through, instantiated by GameController.Awake while profile.hideTutorial is
/// off. It holds the run in GameMode.Tutorial (nothing spawns, the player can't die), asks for a
/// puck, a stick swing and a path choice in turn, then starts the run as Awake does when the
/// tutorial is hidden.
/// </summary>
public class Tutorial : MonoBehaviour 
{
	public Text textStep;

	private GameController game;
	private PlayerController player;
	private WaitForSeconds wait1 = new WaitForSeconds(1f);

	/// <summary>
	/// Runs inside GameController.Awake, before DisplayController.display is set.
	/// </summary>
	public void StartTutorial (GameController Game, PlayerController Player)
	{
		game = Game;
		player = Player;
		game.gameMode = GameMode.Tutorial;
		// The mode timer counts down in every mode, so it must outlast the tutorial.
		game.gameModeTimer = 1000f;
		player.tutorialMode = true;
		textStep.gameObject.SetActive(false);
		StartCoroutine(TutorialSub());
	}

	private IEnumerator TutorialSub ()
	{
		while (player.startup)
			yield return 0;
		game.attackEnabled = true;

		// The run's statistics are new, so the first puck and swing of the run are the ones asked
		// for.
		ShowStep("Swipe left from your player to shoot a puck!");
		while (GameCore.core.statistics.pucksThrown < 1f)
			yield return 0;
		yield return wait1;

		ShowStep("When your stick bar is full, tap your player to swing the stick!");
		while (GameCore.core.statistics.stickSwung < 1f)
			yield return 0;
		yield return wait1;

		// GameController turns a choice made in Tutorial mode into tutorialTrigger; mode 0 takes
		// either direction.
		ShowStep("Swipe up or down on the right side to pick your way!");
		game.tutorialTrigger = false;
		game.choiceMode = 0;
		game.choiceArrows.SetActive(true);
		while (!game.tutorialTrigger)
			yield return 0;
		yield return wait1;

		textStep.gameObject.SetActive(false);
		player.tutorialMode = false;
		GameCore.core.profile.hideTutorial = true;
		// Saved at once, like the Show Tutorial setting.
		GameCore.core.SaveProfile();

		// As GameController.Awake does when the tutorial is hidden.
		game.attackEnabled = false;
		game.gameMode = GameMode.Scripted;
		game.gameModeTimer = 1000f;
		game.ReadyGo();
		ProgressManager.RegisterGoalEvents();
		GoalManager.RegisterGoalEvents();
		Destroy(gameObject);
	}

	private void ShowStep (string Text)
	{
		textStep.gameObject.SetActive(true);
		textStep.text = Text;
	}
}
