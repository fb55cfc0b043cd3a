/*
 * Shows the end-of-mission result. Both the win and lose paths pause through the control UI, hide
 * the pause UI, the control UI and all result panels, then show one panel. A win on mission id 0
 * shows the demo panel and an interstitial ad. Any other win runs a coroutine that counts up base
 * cash, time reward and penalties, totals them, pays the player, records the leaderboard score,
 * shows an ad and then reveals the result buttons.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class MnScorePanel : Singleton<MnScorePanel>
{
	public GameObject demoPanel;
	public GameObject losePanel;
	public GameObject winPanel;
	public UI2DSprite[] characterSprites;
	public UILabel baseReward;
	public UILabel timeLabel;
	public UILabel timeReward;
	public UILabel penaltyLabel;
	public UILabel penaltyPrice;
	public UILabel totalReward;
	public UILabel totalScore;
	public GameObject videoButton;
	public GameObject shareButton;
	public GameObject buttonsMenu;

	public void DisableAll()
	{
		// Requests an interstitial load each time the panels are cleared, ahead of the Show calls
		// in the win and lose paths.
		Singleton<MnAdvertisement>.ins.LoadInterstitialAd();
		demoPanel.SetActive(false);
		losePanel.SetActive(false);
		winPanel.SetActive(false);
	}

	public void CleanOthers(){
		Singleton<MnControlUI>.ins.controlUI.SetActive(false);
	}

	public void SetLosePanel()
	{
		Singleton<MnControlUI>.ins.PauseButton();
		Singleton<MnControlUI>.ins.pauseUI.SetActive(false);
		DisableAll();
		CleanOthers();

		SetCharacterSprites(Singleton<MnAssets>.ins.questCharacterSprite);

		losePanel.SetActive(true);

		Singleton<MnAdvertisement>.ins.ShowInterstitialAd();
	}

	public void SetWinPanel()
	{
		Singleton<MnControlUI>.ins.PauseButton();
		Singleton<MnControlUI>.ins.pauseUI.SetActive(false);
		DisableAll();
		CleanOthers();

		SetCharacterSprites(Singleton<MnAssets>.ins.questCharacterSprite);

		if (StMission.id == 0) {
			demoPanel.SetActive (true);
			Singleton<MnAdvertisement>.ins.ShowInterstitialAd ();
		} else {
			StartCoroutine(WinPanelAnim());
		}
	}

	void SetCharacterSprites(Sprite tempSprite)
	{
		Debug.Log ("CodeToggle");
	}

	IEnumerator WinPanelAnim()
	{
		winPanel.SetActive(true);
		Singleton<MnGeneralAudio>.ins.coinLoop.Play();

		float timer = 0;
		float ratio = 0;
		// Unscaled time keeps the counters running even when timeScale is zero. Lerp clamps its
		// ratio, so the last frame lands on the exact value even when timer passes 1.
		while(timer < 1)
		{
			timer += Time.unscaledDeltaTime;
			ratio = timer / 1;
			baseReward.text = Mathf.Lerp (0, Singleton<MnMission>.ins.cash, ratio).ToString("F0");
			yield return new WaitForEndOfFrame();
		}

		timer = 0;
		ratio = 0;
		while(timer < 1)
		{
			timer += Time.unscaledDeltaTime;
			ratio = timer / 1;
			timeLabel.text = Mathf.Lerp (0, Singleton<MnMission>.ins.time, ratio).ToString("F1") + " S";
			timeReward.text = Mathf.Lerp (0, Singleton<MnMission>.ins.time * Singleton<MnMission>.ins.cashSecond, ratio).ToString("F0");
			yield return new WaitForEndOfFrame();
		}

		timer = 0;
		ratio = 0;
		while(timer < 1)
		{
			timer += Time.unscaledDeltaTime;
			ratio = timer / 1;
			penaltyLabel.text = Mathf.Lerp (0, Singleton<MnMission>.ins.penalty, ratio).ToString("F0");
			// Each penalty costs 100, so 3 penalties show -300.
			penaltyPrice.text = "-" + Mathf.Lerp (0, Singleton<MnMission>.ins.penalty * 100, ratio).ToString("F0");
			yield return new WaitForEndOfFrame();
		}

		// For example, cash 500, time 30, cashSecond 2 and penalty 3 give 500 + 60 - 300 = 260 and
		// a score of 130. The score is taken from amount before amount is clamped to zero.
		int amount = Mathf.CeilToInt(Singleton<MnMission>.ins.cash + (Singleton<MnMission>.ins.time * Singleton<MnMission>.ins.cashSecond) - (Singleton<MnMission>.ins.penalty * 100));
		int score = Mathf.CeilToInt(amount * 0.5f);

		if(amount < 0){
			amount = 0;
		}

		timer = 0;
		ratio = 0;
		while(timer < 2)
		{
			timer += Time.unscaledDeltaTime;
			ratio = timer / 2;
			totalScore.text = Mathf.Lerp (0, score, ratio).ToString("F0");
			totalReward.text = Mathf.Lerp (0, amount, ratio).ToString("F0");
			yield return new WaitForEndOfFrame();
		}

		Singleton<MnGeneralAudio>.ins.coinLoop.Stop();

		// Payment and the leaderboard entry happen only after the full count-up, so the coroutine
		// must reach this point for the reward to apply.
		Singleton<MnPlayer>.ins.AddMoney(amount, false);
		Singleton<MnPlayer>.ins.SetLeaderboard(StMission.id, score);

		yield return StartCoroutine(CoroutineUtils.WaitForUnscaledSeconds(0.5f));
		Singleton<MnAdvertisement>.ins.ShowInterstitialAd();
		yield return StartCoroutine(CoroutineUtils.WaitForUnscaledSeconds(0.5f));

		videoButton.SetActive(true);
		shareButton.SetActive(true);
		buttonsMenu.SetActive(true);
		yield return null;
	}
}
