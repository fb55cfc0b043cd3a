/*
 * Garage-scene tests cover traffic clean-up and spawner settings, spawning the last-driven car
 * with its stats, damage and fuel shown, and fading the garage panel together with the top bar.
 * Each test builds components with Add, then sends messages or calls public methods and reads the
 * visible results.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Scene
{
	[Fact]
	public void TrafficCarsAreDisabledAndTheSpawnerGetsItsSettings()
	{
		SpawnDestroyer destroyer = Add<SpawnDestroyer>();
		TrafficOptimizer traffic = Add<TrafficOptimizer>();
		// A trigger tagged TrafficCar disables the object it hangs under; the untagged Player
		// trigger must leave its parent on.
		Collider body = Trigger("Body", 0, "TrafficCar");
		body.transform.parent = traffic.transform;
		Collider player = Trigger("Player");
		player.transform.parent = Add<TrafficOptimizer>().transform;
		SpawnerHelper spawner = Add<SpawnerHelper>(s => s.tsTrafficSpawner = s.gameObject.AddComponent<TSTrafficSpawner>());
		// ResetPos is expected to bring these back to zero position and unit scale.
		spawner.transform.localPosition = new Vector3(1, 2, 3);
		spawner.transform.localScale = new Vector3(2, 2, 2);

		destroyer.gameObject.SendMessage("OnTriggerEnter", body);
		destroyer.gameObject.SendMessage("OnTriggerEnter", player);
		spawner.SetAmount(12);
		spawner.SetRefreshTime(0.5f);
		spawner.ResetPos();

		Assert.False(traffic.gameObject.activeSelf);
		Assert.True(player.transform.parent.gameObject.activeSelf);
		Assert.Equal(12, spawner.tsTrafficSpawner.Amount);
		Assert.Equal(0.5f, spawner.tsTrafficSpawner.refreshTime);
		Assert.Equal(Vector3.zero, spawner.transform.localPosition);
		Assert.Equal(Vector3.one, spawner.transform.localScale);
	}

	[Fact]
	public void TheLastCarIsSpawnedAndItsStatsDamageAndFuelShown()
	{
		AssetBody[] cars = { Add<AssetBody>(b => b.id = 1), Add<AssetBody>(b => { b.id = 2; b.assetName = "Coupe"; b.speed = 0.4f; b.tier = AssetBody.Tier.B; }) };
		// The asset itself carries the Car tag, so the spawned copy is expected as the second
		// object found.
		cars[1].gameObject.tag = "Car";
		Add<MnAssets>(a => a.dbBody = new DbBody { bodies = cars });
		// lastCar 2 selects the body whose id is 2, which is expected to appear at the spawn
		// point's position.
		Add<MnPlayer>(p => p.savePlayer.lastCar = 2);
		SpawnPointGarage point = Add<SpawnPointGarage>(s => s.transform.position = new Vector3(5, 0, 5));
		PowersPanel powers = Add<PowersPanel>(p =>
		{
			p.infos = new[] { p.gameObject.AddComponent<UILabel>() };
			p.labels = new[] { p.gameObject.AddComponent<UILabel>(), p.gameObject.AddComponent<UILabel>(), p.gameObject.AddComponent<UILabel>() };
			p.sprites = new[] { p.gameObject.AddComponent<UISprite>(), p.gameObject.AddComponent<UISprite>(), p.gameObject.AddComponent<UISprite>() };
			p.licences = new[] { new GameObject("C"), new GameObject("B"), new GameObject("A") };
		});
		StatusPanel status = Add<StatusPanel>(s =>
		{
			s.sprites = new[] { s.gameObject.AddComponent<UISprite>(), s.gameObject.AddComponent<UISprite>() };
			s.colors = new[] { new Color(1, 0, 0), new Color(0, 1, 0) };
		});

		Engine.Step(0.02f);
		powers.Set(cars[1]);
		status.Set(new SaveAssetBody { damage = 0.25f, fuel = 1 });

		GameObject[] found = GameObject.FindGameObjectsWithTag("Car");
		Assert.Equal(new Vector3(5, 0, 5), found[1].transform.position);
		Assert.Equal(2, found[1].GetComponent<AssetBody>().id);
		Assert.Equal("Coupe", powers.infos[0].text);
		// The 0.4 speed is expected both as 192 Km/h and as a 0.4 fill. Tier B lights only the
		// middle one of the C, B and A licences.
		Assert.Equal("192 Km/h", powers.labels[0].text);
		Assert.Equal(0.4f, powers.sprites[0].fillAmount);
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(powers.licences, l => l.activeSelf));
		Assert.Equal(0.25f, status.sprites[0].fillAmount);
		// Each status sprite is expected to lerp from red to green by its value: damage 0.25 gives
		// (0.75, 0.25, 0), and fuel 1 gives full green.
		Assert.Equal(new Color(0.75f, 0.25f, 0), status.sprites[0].color);
		Assert.Equal(new Color(0, 1, 0), status.sprites[1].color);
	}

	[Fact]
	public void TheGaragePanelAndTopBarFadeTogether()
	{
		TweenAlpha panel = Add<TweenAlpha>(t => t.from = 0);
		TweenAlpha bar = Add<TweenAlpha>(t => t.from = 0);
		Add<MnGarageUI>(g => g.panelAlpha = panel);
		Add<MnBarTop>(b => b.tweenAlpha = bar);
		PanelsAlpha alpha = Add<PanelsAlpha>();

		alpha.PlayForward();
		// Half a second forward takes both tweens from 0 to 0.5; a quarter second in reverse
		// brings both back to 0.25.
		Engine.Step(0.5f);
		Assert.Equal(new[] { 0.5f, 0.5f }, new[] { panel.value, bar.value });

		alpha.PlayReverse();
		Engine.Step(0.25f);
		Assert.Equal(new[] { 0.25f, 0.25f }, new[] { panel.value, bar.value });
	}
}
