/*
 * Mission tests cover marker penalties, GPS route progress, the countdown to a loss and the win
 * panel's payout. Car builds the player's body as a BodyTrigger under an EffectsBody. Each test
 * drives the mission by sending OnTriggerEnter to that body with colliders made by Trigger.
 */
using UnityEngine;
using Xunit;

public class MissionTests : Scene
{
	static GameObject Car(bool isMine)
	{
		Add<MnAvatar>();
		EffectsBody car = Add<EffectsBody>(e => e.isMine = isMine);
		// With isMine false, the car is not the player's, and its markers add no penalty.
		return Add<BodyTrigger>(null, car.transform).gameObject;
	}

	// −0.25 is the facing threshold: cos 104° is above it, cos 105° below.
	[Theory]
	[InlineData("StopObj", 180, true, 1)]
	[InlineData("StopObj", 104, true, 0)]
	[InlineData("StopObj", 105, true, 1)]
	[InlineData("WayObj", 180, true, 1)]
	[InlineData("WayObj", 0, true, 0)]
	[InlineData("StopObj", 180, false, 0)]
	public void PassingAMarkerAgainstItsFacingAddsAPenalty(string marker, float yaw, bool isMine, int penalty)
	{
		MnMission mission = Add<MnMission>();
		GameObject body = Car(isMine);
		Engine.Step(0.02f);

		body.SendMessage("OnTriggerEnter", Trigger(marker, yaw));

		Assert.Equal(penalty, mission.penalty);
	}

	[Fact]
	public void GpsPointsMoveTheRouteOnAndTheLastWinsTheMission()
	{
		// Overrides the mission id 1 that the base constructor sets.
		StMission.id = 0;
		MnScorePanel panel = ScorePanel();
		Add<MnMission>();
		Collider[] points = { Trigger("P0", 0, "gpsPoint"), Trigger("P1", 0, "gpsPoint") };
		points[1].transform.position = new Vector3(10, 0, 0);
		MnGPS gps = Add<MnGPS>(g => g.points = new[] { points[0].transform, points[1].transform });
		GameObject body = Car(true);
		GpsArrow arrow = Add<GpsArrow>();
		// After P0, the arrow at z -10 should point at P1 at x 10, along the direction (10, 0, 10)
		// normalised.
		arrow.transform.position = new Vector3(0, 0, -10);
		Engine.Step(0.02f);
		Assert.False(points[1].gameObject.activeSelf);

		body.SendMessage("OnTriggerEnter", points[0]);
		Engine.Step(0.02f);

		Assert.Same(points[1].transform, gps.curPoint);
		Assert.False(points[0].gameObject.activeSelf);
		Assert.True(Vector3.Dot(arrow.transform.forward, new Vector3(1, 0, 1).normalized) > 0.999f);
		body.SendMessage("OnTriggerEnter", points[1]);
		Assert.False(arrow.gameObject.activeSelf);
		Assert.True(panel.demoPanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TheClockRunsDownAndAtZeroTheLosePanelShows()
	{
		MnScorePanel panel = ScorePanel();
		MnMission mission = Add<MnMission>(m => m.time = 1);
		Engine.Step(0.6f);
		Assert.False(panel.losePanel.activeSelf);
		// The second 0.6 s step would take the clock to -0.2; it is expected to stop at 0.
		Assert.Equal(0.4f, mission.time, 3);

		Engine.Step(0.6f);

		Assert.True(panel.losePanel.activeSelf);
		Assert.False(Singleton<MnControlUI>.ins.controlUI.activeSelf);
		Assert.Equal(0, mission.time);
	}

	// The reward is clamped at 0; the score may go negative, but only the best one is kept.
	[Theory]
	[InlineData(3, "300", "150", 150)]
	[InlineData(7, "0", "-50", 0)]
	public void TheWinPanelCountsUpAndPaysTheReward(int penalty, string reward, string score, int best)
	{
		MnScorePanel panel = ScorePanel();
		// Four more penalties, 7 against 3, take the score from 150 down to -50 and the paid
		// reward from 300 down to 0.
		MnMission mission = Add<MnMission>(m => { m.cash = 500; m.cashSecond = 5; m.time = 20; m.penalty = penalty; });

		panel.SetWinPanel();
		// Steps 0.05 s at a time until the menu buttons show, giving up after 200 steps so a
		// stalled count cannot hang the test.
		for (int i = 0; i < 200 && !panel.buttonsMenu.activeSelf; i++) Engine.Step(0.05f);

		Assert.Equal(0, Time.timeScale);
		Assert.Equal(reward, panel.totalReward.text);
		Assert.Equal(score, panel.totalScore.text);
		Assert.Equal(int.Parse(reward), Singleton<MnPlayer>.ins.savePlayer.money);
		// The best score is read from slot 1, the mission id the base constructor sets.
		Assert.Equal(best, new SaveMission().Load().score[1]);
		Assert.False(Singleton<MnUltimate>.ins.readyInterstitial);
		Assert.True(Singleton<MnFbAudience>.ins.readyInterstitial);
		Assert.True(panel.buttonsMenu.activeSelf);
	}
}
