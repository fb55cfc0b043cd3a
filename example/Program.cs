// The start: plays the Unity engine's part for one mission. It builds the scene's objects and sets
// their fields as the inspector would, delivers the triggers the physics engine would and steps
// frames; all the figures printed are computed by the game's own scripts.
using System;
using UnityEngine;
using UnityEngine.Audio;

static class Program
{
	// A component on a new object, its fields set before the object wakes, as a scene loads it.
	static T Make<T>(Action<T> setup = null, Transform parent = null, string tag = "Singleton") where T : Component, new()
	{
		GameObject go = new GameObject(typeof(T).Name) { tag = tag };
		go.SetActive(false);
		go.transform.parent = parent;
		T c = go.AddComponent<T>();
		setup?.Invoke(c);
		go.SetActive(true);
		return c;
	}

	static GameObject Panel(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static AudioSourceX Source() { return Make<AudioSourceX>(x => x.source = x.gameObject.AddComponent<AudioSource>()); }

	static void Main()
	{
		StMission.id = 1;
		Make<MnDebug>(d => d.debugMode = true);
		Make<MnActions>();
		MnPlayer player = Make<MnPlayer>();
		MnMission mission = Make<MnMission>(m => { m.cash = 500; m.cashSecond = 5; m.time = 60; });
		Make<MnInput>();
		Make<MnAvatar>();
		Make<MnAssets>(a => a.questCharacterSprite = new Sprite());
		Make<MnControlUI>(c => { c.controlUI = new GameObject("ControlUI"); c.pauseUI = Panel("PauseUI"); });
		Make<MnUltimate>();
		Make<MnFbAudience>();
		Make<MnAdvertisement>();
		Make<MnMixer>(m => m.mixer = new AudioMixer());
		Make<MnGeneralAudio>(g =>
		{
			g.musics = new[] { AudioClip.Create("Track", 44100 * 90, 2, 44100, true) };
			g.musicSource = Source();
			g.coinShot = Source();
			g.coinLoop = Source();
		});
		Make<MnSceneAudio>(s => { s.music = true; s.effects = true; });
		MnScorePanel panel = Make<MnScorePanel>(p =>
		{
			p.demoPanel = Panel("DemoPanel");
			p.losePanel = Panel("LosePanel");
			p.winPanel = Panel("WinPanel");
			p.videoButton = Panel("VideoButton");
			p.shareButton = Panel("ShareButton");
			p.buttonsMenu = Panel("ButtonsMenu");
			p.baseReward = p.gameObject.AddComponent<UILabel>();
			p.timeLabel = p.gameObject.AddComponent<UILabel>();
			p.timeReward = p.gameObject.AddComponent<UILabel>();
			p.penaltyLabel = p.gameObject.AddComponent<UILabel>();
			p.penaltyPrice = p.gameObject.AddComponent<UILabel>();
			p.totalReward = p.gameObject.AddComponent<UILabel>();
			p.totalScore = p.gameObject.AddComponent<UILabel>();
		});

		// The route: three points ahead of the car, each a trigger tagged "gpsPoint".
		Transform[] points = new Transform[3];
		for (int i = 0; i < points.Length; i++)
		{
			points[i] = new GameObject("Point" + i) { tag = "gpsPoint" }.transform;
			points[i].gameObject.AddComponent<Collider>();
			points[i].position = new Vector3(0, 0, 50 * (i + 1));
		}
		Make<MnGPS>(g => g.points = points);

		// The player's car: its root holds EffectsBody, a child the trigger and the arrow.
		EffectsBody car = Make<EffectsBody>(e => e.isMine = true, null, "Player");
		car.parkSensor = Make<ParkSensor>(s => { s.front = s.back = s.transform; }, car.transform, "Player");
		BodyTrigger body = Make<BodyTrigger>(null, car.transform, "Player");
		Make<GpsArrow>(null, car.transform, "Player");

		// A red light facing the car, so driving through it goes against its facing.
		Collider stop = new GameObject("StopObj").AddComponent<Collider>();
		stop.transform.rotation = Quaternion.Euler(0, 180, 0);

		Engine.Step(0.02f);
		body.gameObject.SendMessage("OnTriggerEnter", stop);
		foreach (Transform point in points)
		{
			for (int i = 0; i < 100; i++) Engine.Step(0.05f);
			body.gameObject.SendMessage("OnTriggerEnter", point.GetComponent<Collider>());
		}
		while (!panel.buttonsMenu.activeSelf) Engine.Step(0.05f);

		Console.WriteLine($"penalty: {mission.penalty}");
		Console.WriteLine($"time left: {mission.time:F2} s");
		Console.WriteLine($"reward: {panel.totalReward.text}");
		Console.WriteLine($"score: {panel.totalScore.text}");
		Console.WriteLine($"money: {player.savePlayer.money}");
	}
}
