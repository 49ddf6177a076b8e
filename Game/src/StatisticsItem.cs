/*
 * Shows one statistics row. Start copies title and value into the texts. While isNewHigh is set,
 * FixedUpdate reveals the best marker and pulses both texts between the title's starting colour
 * and magenta.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatisticsItem : MonoBehaviour {
	public RectTransform rect;
	public Text textTitle;
	public Text textValue;
	public Text textBest;
	public Image itemImage;
	public Image coinImage;
	public Image border;
	public Image background;
	public string value;
	public string title;
	public bool isNewHigh;
	
	private float pulseCount = 0f;
	private float pulsePolarity = 1f;
	private Color baseColor;
	
	// Use this for initialization
	void Start () {
		baseColor = textTitle.color;
		
		textTitle.text = title;
		textValue.text = value;
	}
	
	
	void FixedUpdate () {
		if(isNewHigh){
			textBest.enabled = true;
			
			// Rises or falls at 1.5 per second, so one sweep between 0 and 1 takes about
			// two-thirds of a second. Lerp clamps any overshoot past 0 or 1.
			pulseCount += 0.025f * pulsePolarity * 60f * Time.deltaTime;
			if(pulseCount <= 0){
				pulsePolarity = 1f;
			} else if(pulseCount >= 1){
				pulsePolarity = -1f;
			}
			
			textTitle.color = Color.Lerp(baseColor, Color.magenta, pulseCount);
			textValue.color = Color.Lerp(baseColor, Color.magenta, pulseCount);
		}
	}
}
