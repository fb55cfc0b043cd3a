/*
 * Fills a car's stat bars, value labels and tier licence from its asset data.
 */
using UnityEngine;

public class PowersPanel : MonoBehaviour 
{
	public UILabel[] infos;
	public UISprite[] sprites;
	public UILabel[] labels;
	public GameObject[] licences;

	public void Set(AssetBody assetBody)
	{
		infos[0].text = assetBody.assetName;

		sprites[0].fillAmount = assetBody.speed;
		sprites[1].fillAmount = assetBody.acceleration;
		sprites[2].fillAmount = assetBody.steerSpeed;

		// Each shown value scales its default by 1 plus half the stat. For example, a stat of 1
		// gives 1.5 times the default and a stat of 0 gives the default.
		labels[0].text = (DefaultValues.RacingCar.maxSpeed * (1 + (assetBody.speed * 0.5f))).ToString("F0") + " Km/h";
		labels[1].text = (DefaultValues.RacingCar.acceleration * (1 + (assetBody.acceleration * 0.5f))).ToString("F1");
		labels[2].text = (DefaultValues.RacingCar.steerSpeed * (1 + (assetBody.steerSpeed * 0.5f))).ToString("F1");

		for(int i = 0; i < licences.Length; i++)
		{
			licences[i].SetActive(false);
		}

		// Only the licence at the tier's index stays active, so licences needs an entry for every
		// tier value.
		licences[(int)assetBody.tier].SetActive(true);
	}
}
