/*
 * Scrolls a rink backdrop made of four rows of sprites: ice, boards, near crowd and far crowd.
 * Each frame every row moves left at its own multiple of GameController.game.speed, which gives
 * parallax. Once a row has moved one tile width, Move rotates its first sprite to the end and the
 * row position resets, so the scroll never ends. curveAmount, driven by TurnCorner, bends every
 * row vertically. Cloud mode tints all layers over 4 s and sends two clouds across in turn. Every
 * colour change goes through the Set methods, which both record a target colour and apply it.
 */
using UnityEngine;
using System.Collections;

public class BackgroundController : MonoBehaviour {

	public GameObject spriteBoard;
	public GameObject spriteIce;
	public GameObject spriteCrowd;
	public GameObject spriteCrowdFar;
	/// <summary>
	/// The base colours are the destinations StartCloudMode fades toward; the cloud colour's alpha
	/// of 65 is also the full opacity clouds fade in to.
	/// </summary>
	public Color32 baseCrowdColor = new Color32(255, 255, 255, 255);
	public Color32 baseIceColor = new Color32(255, 255, 255, 255);
	public Color32 baseBoardColor = new Color32(255, 255, 255, 255);
	public Color32 baseLightColor = new Color32(255, 255, 255, 255);
	public Color32 baseAtmosphereColor = new Color32(255, 255, 255, 255);
	public Color32 baseCloudColor = new Color32(255, 255, 255, 65);
	/// <summary>
	/// The target colours hold the last colour each Set method applied, which the transition
	/// coroutines update every frame.
	/// </summary>
	public Color32 targetCrowdColor = new Color32(255, 255, 255, 255);
	public Color32 targetIceColor = new Color32(255, 255, 255, 255);
	public Color32 targetBoardColor = new Color32(255, 255, 255, 255);
	public Color32 targetLightColor = new Color32(255, 255, 255, 255);
	public Color32 targetAtmosphereColor = new Color32(255, 255, 255, 255);
	public Color32 targetCloudColor = new Color32(255, 255, 255, 65);
	private SpriteRenderer[] boards, ice, crowd, crowdFar;
	private Transform[] boardsTransform, iceTransform, crowdTransform, crowdFarTransform;
	private float movementFactor, movementFactorFixed;
	public float curveAmount;
	/// <summary>
	/// Each spacing is the distance between neighbouring tiles in a row and also the scroll
	/// distance that triggers a rotation.
	/// </summary>
	private const float spaceBoard = 6.23f;
	private const float spaceCrowd = 9.15f;
	private const float spaceCrowdFar = 9f;
	private const float spaceIce = 15.2f;
	private Vector3 originBoard, originCrowd, originCrowdFar, originIce;
	private float positionBoard, positionCrowd, positionCrowdFar, positionIce;
	/// <summary>
	/// A cloud enters at x = 51 and is swapped for the other once its x falls below -35.
	/// </summary>
	private float cloudStartX = 51f, cloudEndX = -35f;
	/// <summary>
	/// -1 means cloud mode is off; 0 or 1 is the index of the cloud currently in view.
	/// </summary>
	public int cloudMode = -1;
	public Transform[] clouds;
	public SpriteRenderer[] cloudRenderers;
	public SpriteRenderer atmosphereLight, atmosphere;
	/// <summary>
	/// Set in Start, so other code can reach the single active instance once Start has run.
	/// </summary>
	public static BackgroundController background;
	/// <summary>
	/// These waits are created once and reused on every corner turn.
	/// </summary>
	WaitForSeconds wait0_45 = new WaitForSeconds (0.45f);
	WaitForSeconds wait0_8 = new WaitForSeconds (0.8f);

	// Use this for initialization
	void Start () {
		background = this;
		crowd = spriteCrowd.GetComponentsInChildren<SpriteRenderer> ();
		crowdFar = spriteCrowdFar.GetComponentsInChildren<SpriteRenderer> ();
		boards = spriteBoard.GetComponentsInChildren<SpriteRenderer> ();
		ice = spriteIce.GetComponentsInChildren<SpriteRenderer> ();
		boardsTransform = new Transform[boards.Length];
		iceTransform = new Transform[ice.Length];
		crowdTransform = new Transform[crowd.Length];
		crowdFarTransform = new Transform[crowdFar.Length];
		// Assumes the board object has at least 5 sprite children and the others at least 3; fewer
		// throws in Update. Every child is kept, since Move rotates the whole row.
		for (int i = 0 ; i < boards.Length ; i ++) {
			boardsTransform[i] = boards[i].transform;
		}
		for (int i = 0; i < ice.Length; i++) {
			iceTransform[i] = ice[i].transform;
		}
		for (int i = 0; i < crowd.Length; i++) {
			crowdTransform[i] = crowd[i].transform;
		}
		for (int i = 0; i < crowdFar.Length; i++) {
			crowdFarTransform[i] = crowdFar[i].transform;
		}
		// Origins come from each row's first tile before any scrolling, and every later tile
		// position is an offset from them.
		originBoard = boardsTransform[0].position;
		originCrowd = crowdTransform[0].position;
		originCrowdFar = crowdFarTransform[0].position;
		originIce = iceTransform[0].position;
		positionBoard = originBoard.x;
		positionCrowd = originCrowd.x;
		positionCrowdFar = originCrowdFar.x;
		positionIce = originIce.x;
	}

	void Update () {
		// Ice moves at 10 times this amount and the far crowd at 1.75 times, so nearer layers
		// slide faster.
		movementFactor = GameController.game.speed * Time.deltaTime;
		positionIce -= movementFactor * 10f;
		positionBoard -= movementFactor * 2.5f;		
		positionCrowd -= movementFactor * 2.25f;		
		positionCrowdFar -= movementFactor * 1.75f;		
		// Resetting the row to its origin right after rotating puts the new first tile where the
		// old first tile began, and the tiles then follow on from it.
		if (positionIce <= originIce.x - spaceIce) {
			Move (ice, iceTransform, spaceIce, true);
			positionIce = originIce.x;
		}
		if (positionBoard <= originBoard.x - spaceBoard) {
			Move (boards, boardsTransform, spaceBoard, false);
			positionBoard = originBoard.x;
		}
		if (positionCrowd <= originCrowd.x - spaceCrowd) {
			Move (crowd, crowdTransform, spaceCrowd, true);
			positionCrowd = originCrowd.x;
		}
		if (positionCrowdFar <= originCrowdFar.x - spaceCrowdFar) {
			Move (crowdFar, crowdFarTransform, spaceCrowdFar, true);
			positionCrowdFar = originCrowdFar.x;
		}
		for (int i = 0; i < 3; i++) {
			// The fraction (position - origin)/spacing runs from 0 to -1, so the vertical drop
			// grows smoothly along the row; with curveAmount 100, i = 2 and fraction -0.5, y drops
			// by 2.5*100*0.002 = 0.5. Only indices 0–2 are placed here.
			iceTransform[i].position = new Vector3(positionIce + i * spaceIce, originIce.y + (i+1+((positionIce - originIce.x)/spaceIce))*curveAmount * -0.002f, 0f);
		}
		for (int i = 0 ; i < 5 ; i ++) {
			// Boards bend with a factor of 0.003, more than the ice and near crowd (0.002) and the
			// far crowd (0.001).
			boardsTransform[i].position = new Vector3(positionBoard + i * spaceBoard, originBoard.y + (i+1+((positionBoard - originBoard.x)/spaceBoard))*curveAmount * -0.003f, 0f);
		}
		for (int i = 0; i < 3; i++) {
			crowdTransform[i].position = new Vector3(positionCrowd + i * spaceCrowd, originCrowd.y + (i+1+((positionCrowd - originCrowd.x)/spaceCrowd))*curveAmount * -0.002f, 0f);
		}
		for (int i = 0; i < 3; i++) {
			crowdFarTransform[i].position = new Vector3(positionCrowdFar + i * spaceCrowdFar, originCrowdFar.y + (i+1+((positionCrowdFar - originCrowdFar.x)/spaceCrowdFar))*curveAmount * -0.001f, 0f);
		}
		if (cloudMode > -1) {
			Vector3 pos = clouds[cloudMode].position;
			// The departing cloud fades to alpha 0 over 4 s and is then deactivated by
			// TransitionCloudColor, while the other cloud restarts at cloudStartX and fades in.
			if (pos.x < cloudEndX) {
				StartCoroutine(TransitionCloudColor(baseCloudColor, new Color32(255,255,255,0), 4f, cloudMode));
				if (cloudMode == 0) {
					cloudMode = 1;
				} else {
					cloudMode = 0;
				}
				clouds[cloudMode].gameObject.SetActive(true);
				clouds[cloudMode].position = new Vector3(cloudStartX, clouds[cloudMode].position.y, clouds[cloudMode].position.z);
				StartCoroutine(TransitionCloudColor(new Color32(255,255,255,0), baseCloudColor, 4f, cloudMode));
			}
		}
	}

	public void StartCloudMode() {
		// This only acts while cloud mode is off, and nothing in this class turns it back off, so
		// later calls do nothing.
		if (cloudMode == -1) {
			// The fades start from opaque white, not from the current colours, so any tint already
			// applied jumps to white first.
			Color32 iceColor = new Color32(255, 255, 255, 255);
			Color32 boardColor = new Color32(255, 255, 255, 255);
			Color32 crowdColor = new Color32(255, 255, 255, 255);
			Color32 lightColor = new Color32(255, 255, 255, 255);
			Color32 atmosphereColor = new Color32(255, 255, 255, 255);
			baseCrowdColor = new Color32(170, 170, 200, 255);
			baseIceColor = new Color32(230, 230, 255, 255);
			baseBoardColor = new Color32(205, 205, 235, 255);
			// Light and atmosphere end at alpha 170, so they become partly transparent.
			baseLightColor = new Color32(225, 225, 255, 170);
			baseAtmosphereColor = new Color32(225, 225, 255, 170);
			StartCoroutine(TransitionLightColor(lightColor, baseLightColor, 4f));
			StartCoroutine(TransitionAtmosphereColor(atmosphereColor, baseAtmosphereColor, 4f));
			StartCoroutine(TransitionBoardColor(boardColor, baseBoardColor, 4f));
			StartCoroutine(TransitionCrowdColor(crowdColor, baseCrowdColor, 4f));
			StartCoroutine(TransitionIceColor(iceColor, baseIceColor, 4f));
			cloudMode = 0;
			clouds[cloudMode].gameObject.SetActive(true);
			clouds[cloudMode].position = new Vector3(cloudStartX, clouds[cloudMode].position.y, clouds[cloudMode].position.z);
			StartCoroutine(TransitionCloudColor(new Color32(255,255,255,0), baseCloudColor, 4f, cloudMode));
		}
	}

	/// <summary>
	/// Rotates the row left by one: [A,B,C] becomes [B,C,A]. With AdjustSort, orders A=2, B=1, C=0
	/// become B=2, C=1, A=0. The order still falls from left to right, and the total stays the
	/// same, so repeated rotations never drift.
	/// </summary>
	private void Move(SpriteRenderer[] Row, Transform[] RowTransform, float Spacing, bool AdjustSort) {
		SpriteRenderer recycled = Row[0];
		Transform recycledTransform = RowTransform[0];
		int length = Row.Length;
		for (int i = 0 ; i < length - 1 ; i ++) {         
			Row[i] = Row[i + 1];
			RowTransform[i] = RowTransform[i + 1];
			if (AdjustSort) {
				Row[i].sortingOrder = Row[i].sortingOrder + 1;
			}
		}
		Row[length - 1] = recycled;
		RowTransform[length - 1] = recycledTransform;
		if (AdjustSort) {
			recycled.sortingOrder = recycled.sortingOrder - (length - 1);
		}
	}

	public void TurnCorner(float Direction) {
		StartCoroutine(TurnCornerSub(Direction));
	}

	/// <summary>
	/// Waits 0.8 s, then builds curveAmount up in two phases as speedCurve rises from 1 to 13 at 18
	/// per second. It then holds for 0.45 s and runs both phases in reverse. Direction sets the
	/// sign and size of the bend.
	/// </summary>
	IEnumerator TurnCornerSub(float Direction) {
		yield return wait0_8;
		float speedCurve = 1f;
		while (speedCurve <= 4f) {
			curveAmount += speedCurve * 0.143f * speedCurve * Direction * (Time.deltaTime * 90f);
			yield return 0;
			speedCurve += Time.deltaTime * 18f;
		}
		while (speedCurve <= 13f) {
			curveAmount += (5f/speedCurve) * Direction * (Time.deltaTime * 90f);
			yield return 0;
			speedCurve += Time.deltaTime * 18f;
		}
		yield return wait0_45;
		while (speedCurve >= 4f) {
			curveAmount -= (5f/speedCurve) * Direction * (Time.deltaTime * 90f);
			yield return 0;
			speedCurve -= Time.deltaTime * 18f;
		}
		while (speedCurve >= 1f) {
			curveAmount -= speedCurve * 0.143f * speedCurve * Direction * (Time.deltaTime * 90f);
			yield return 0;
			speedCurve -= Time.deltaTime * 18f;
		}
		// Frame timing keeps the reverse phases from exactly cancelling the forward ones, so the
		// bend is cleared explicitly.
		curveAmount = 0f;
	}

	public void SetLightColor(Color32 color) {
		targetLightColor = color;
		atmosphereLight.color = color;
	}
	
	public void SetCloudColor(Color32 color, int cloudNum) {
		targetCloudColor = color;
		cloudRenderers[cloudNum].color = color;
	}

	public void SetAtmosphereColor(Color32 color) {
		targetAtmosphereColor = color;
		atmosphere.color = color;
	}
	
	public void SetCrowdColor(Color32 color) {
		targetCrowdColor = color;
		// The near and far crowds share one colour, and only their first three renderers are
		// tinted.
		for (int i = 0; i < 3; i++) {
			crowd[i].color = color;
		}
		for (int i = 0; i < 3; i++) {
			crowdFar[i].color = color;
		}
	}

	public void SetBoardColor(Color32 color) {
		targetBoardColor = color;
		for (int i = 0; i < 5; i++) {
			boards[i].color = color;
		}
	}

	public void SetIceColor(Color32 color) {
		targetIceColor = color;
		for (int i = 0; i < 3; i++) {
			ice[i].color = color;
		}
	}

	public IEnumerator TransitionCrowdColor(Color32 start, Color32 end, float time) {
		float percent = 0;
		// percent grows by deltaTime/time each frame, so a 4 s fade at 60 fps takes about 240
		// frames. The do-while applies at least one step. Color32.Lerp clamps t, so the final
		// step, where percent passes 1, lands exactly on the end colour.
		float delta = 1 / time;
		do {
			percent += delta * Time.deltaTime;
			SetCrowdColor(Color32.Lerp(start, end, percent));
			yield return 1;
		} while (percent <= 1);
	}

	public IEnumerator TransitionBoardColor(Color32 start, Color32 end, float time) {
		float percent = 0;
		float delta = 1 / time;
		
		do {
			percent += delta * Time.deltaTime;
			SetBoardColor(Color32.Lerp(start, end, percent));
			yield return 1;
		} while (percent <= 1);
	}

	public IEnumerator TransitionIceColor(Color32 start, Color32 end, float time) {
		float percent = 0;
		float delta = 1 / time;
		
		do {
			percent += delta * Time.deltaTime;
			SetIceColor(Color32.Lerp(start, end, percent));
			yield return 1;
		} while (percent <= 1);
	}

	public IEnumerator TransitionLightColor(Color32 start, Color32 end, float time) {
		float percent = 0;
		float delta = 1 / time;
		
		do {
			percent += delta * Time.deltaTime;
			SetLightColor(Color32.Lerp(start, end, percent));
			yield return 1;
		} while (percent <= 1);
	}

	public IEnumerator TransitionAtmosphereColor(Color32 start, Color32 end, float time) {
		float percent = 0;
		float delta = 1 / time;
		
		do {
			percent += delta * Time.deltaTime;
			SetAtmosphereColor(Color32.Lerp(start, end, percent));
			yield return 1;
		} while (percent <= 1);
	}

	public IEnumerator TransitionCloudColor(Color32 start, Color32 end, float time, int cloudNum) {
		float percent = 0;
		float delta = 1 / time;
		
		do {
			percent += delta * Time.deltaTime;
			SetCloudColor(Color32.Lerp(start, end, percent), cloudNum);
			yield return 1;
		} while (percent <= 1);
		// A fade to full transparency also deactivates the cloud, which is how the outgoing cloud
		// leaves the scene.
		if (end.a == 0) {
			clouds[cloudNum].gameObject.SetActive(false);
		}
	}
}
