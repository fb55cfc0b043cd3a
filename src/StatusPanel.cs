/*
 * Shows a saved car's damage and fuel as filled bars, each tinted between colors[0] and colors[1]
 * by its own fill amount.
 */
using UnityEngine;

public class StatusPanel : MonoBehaviour 
{
	public UISprite[] sprites;
	public Color[] colors;

	public void Set (SaveAssetBody assetCarSave) 
	{
		sprites[0].fillAmount = assetCarSave.damage;
		sprites[0].color = Color.Lerp(colors[0], colors[1], sprites[0].fillAmount);

		sprites[1].fillAmount = assetCarSave.fuel;
		sprites[1].color = Color.Lerp(colors[0], colors[1], sprites[1].fillAmount);
	}
}
