/*
 * Shows level progress as a bar fill, a pulse speed on a ButtonEffect and a level label, refreshed
 * each frame from the profile. LevelUp fires the animator trigger on unscaled time. RaiseLevel
 * plays sparkles, sounds and flashes and adds one level, to the profile in real mode or only to
 * the label otherwise.
 */
using UnityEngine;
using UnityEngine.Experimental.Director;
using UnityEngine.UI;


public class LevelBar : MonoBehaviour {

	[Range(0.0F, 2.0F)]
	public float percentage = 0.0f;
	public Image fillBar;
	public Text level;
	public ButtonEffect effect;
	public Animator animator;
	public ParticleSystem sparkles;
	public ParticleSystemController sparklesController;
	public bool inGameMode = false;
	public bool realMode = false;
	public bool effectMode = false;
	public float currentLevel = 0.0f;


	// Use this for initialization
	void Start () {
		// Zero means no level was set in the inspector, so the profile's perceived level is used.
		if (currentLevel == 0.0f) {
			currentLevel = GameCore.core.profile.perceivedLevel;
		}
		level.text = currentLevel.ToString();
		sparklesController = sparkles.GetComponent<ParticleSystemController>();
	
	}
	
	// Update is called once per frame
	void Update () {
		// While the level-up state plays or effectMode is on, percentage is not recomputed here
		// and keeps the value given elsewhere, which may exceed 1.
		if (!animator.GetCurrentAnimatorStateInfo (0).IsName ("Level-LevelUp") && !effectMode) {
			// The fill is the fraction of the way between the GetNextLevelExperience values for
			// the level below and for the current level. Game mode uses the real level and
			// experience instead of the perceived ones.
			if (!inGameMode) {
				percentage = (GameCore.core.profile.perceivedExperience-GameCore.core.GetNextLevelExperience((int)GameCore.core.profile.perceivedLevel-1))/(GameCore.core.GetNextLevelExperience((int)GameCore.core.profile.perceivedLevel)-GameCore.core.GetNextLevelExperience((int)GameCore.core.profile.perceivedLevel-1));
			}
			else {
				percentage = (GameCore.core.profile.experience-GameCore.core.GetNextLevelExperience((int)GameCore.core.profile.level-1))/(GameCore.core.GetNextLevelExperience((int)GameCore.core.profile.level)-GameCore.core.GetNextLevelExperience((int)GameCore.core.profile.level-1));
				currentLevel = GameCore.core.profile.level;
			}
			if (percentage > 1.0f) {
				percentage = 1.0f;
			}
	}

		// Values above 1 drain the bar from the right, so 1.5 fills 0.5 from the right with pulse
		// speed 1.5*1.325*0.1 ≈ 0.199. At 0.5 the bar fills half from the left with pulse speed
		// 0.05.
		if (percentage > 1.0f) {
			fillBar.fillOrigin = (int)Image.OriginHorizontal.Right;
			fillBar.fillAmount = 2.0f-percentage;
			effect.buttonPulseSpeed = percentage*(0.35f+percentage*0.65f)*0.1f;
		}
		else {
			fillBar.fillOrigin = (int)Image.OriginHorizontal.Left;
			fillBar.fillAmount = percentage;
			effect.buttonPulseSpeed = percentage*0.1f;
		}

		level.text = currentLevel.ToString();
		
	}

	/// <summary>
	/// Starts the level-up animation.
	/// </summary>
	public void LevelUp (bool RealMode = false, bool EffectMode = false) {
		realMode = RealMode;
		effectMode = EffectMode;
		// Unscaled time lets the level-up animation run even when Time.timeScale is 0.
		animator.SetTimeUpdateMode(DirectorUpdateMode.UnscaledGameTime);
		animator.SetTrigger("LevelUp");
	}
	
	/// <summary>
	/// Plays the level-up effects and raises the displayed level.
	/// </summary>
	public void RaiseLevel () {
		sparklesController.Play(250);

		GameCore.core.PlaySound("LevelUp");
		GameCore.core.PlaySound("OrchestraStab2", 0.75f);
		GameCore.core.PlaySound("Clap");

		level.text = (GameCore.core.profile.perceivedLevel+1).ToString();

		if (SpecialEffectController.specialEffects != null) {
			SpecialEffectController.specialEffects.CameraFlash(2.0f, 3f);
		}
		GameCore.core.FlashForeground (0.0F, 0.2F, Color.white, 0.6f);
		
		// Real mode writes the new level to the profile and tells the title screen.
		if (realMode) {
			GameCore.core.profile.perceivedLevel = GameCore.core.profile.perceivedLevel + 1;
			currentLevel = GameCore.core.profile.perceivedLevel;
			TitleScreenController.title.ApplyLevelUp("Level-"+GameCore.core.profile.perceivedLevel.ToString(), true);
		}
		else {
			currentLevel = currentLevel + 1;
		}
		
	}
	/// <summary>
	/// Plays the charge sound and shows the perceived level.
	/// </summary>
	public void SetLevel () {
		GameCore.core.PlaySound("Charge", 1.5f);
		level.text = GameCore.core.profile.perceivedLevel.ToString();
	}
}
