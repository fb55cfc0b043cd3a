/*
 * Tints the front and back parking sensor sprites each frame, blending colors[0] toward colors[1]
 * by the avatar's sensor ratios.
 */
using UnityEngine;

public class SensorUI : MonoBehaviour 
{
	public Color[] colors;
	public UISprite[] sensors;

	void Update()
	{
		sensors[0].color = Color.Lerp(colors[0], colors[1], Singleton<MnAvatar>.ins.effectsBody.parkSensor.ratioFront);
		sensors[1].color = Color.Lerp(colors[0], colors[1], Singleton<MnAvatar>.ins.effectsBody.parkSensor.ratioBack);
	}
}
