/*
 * Checks how steering input eases and is chosen, and how camera and parking-sensor distances
 * follow obstacles. Each test builds components with Add, steps the engine, then reads the
 * results. Wall puts a radius-1 sphere on the z axis, so a ray from the origin along z hits it at
 * its z minus 1.
 */
using UnityEngine;
using Xunit;

public class ControlTests : Scene
{
	// Back to centre, or a gap over 1, eases three times faster.
	[Theory]
	[InlineData(0, 1, 0.1f)]
	[InlineData(0.5f, -1, 0.2f)]
	[InlineData(0.5f, 0, 0.2f)]
	public void ButtonSteeringEasesTowardThePressedDirection(float from, float target, float after)
	{
		MnInput input = Add<MnInput>();
		ButtonDir button = Add<ButtonDir>(b => b.curHorizontal = from);

		button.SetHorizontal(target);
		Engine.Step(0.1f);

		// From 0 to 1 the value moves 0.1 in the 0.1 s step; both cases that start at 0.5 move
		// 0.3, three times as far, and end at 0.2.
		Assert.Equal(after, input.horizontal, 4);
	}

	[Theory]
	[InlineData("Gyro", InputType.gyro, true, false, 0.3f)]
	[InlineData("Hardware", InputType.hardware, false, false, -0.5f)]
	[InlineData("Button", InputType.other, false, true, 0)]
	public void TheChosenControlIsSavedSetAndShown(string control, InputType type, bool gyroShown, bool notGyroShown, float steer)
	{
		MnPlayer player = Add<MnPlayer>();
		MnInput input = Add<MnInput>();
		LayoutListener gyro = Add<LayoutListener>(l => l.key = "Gyro");
		LayoutListener notGyro = Add<LayoutListener>(l => l.key = "!Gyro");
		LayoutListener left = Add<LayoutListener>(l => { l.message = "Layout"; l.key = "Left"; });
		LayoutSetup setup = Add<LayoutSetup>();
		// Gyro steering is expected to read the x acceleration, 0.3; hardware steering the
		// Horizontal axis, -0.5; and button steering 0, since no button is pressed.
		Input.acceleration = new Vector3(0.3f, 0, 0);
		Input.axes["Horizontal"] = -0.5f;

		setup.SetControlType(control);
		setup.SetLayout("Left");
		Engine.Step(0.02f);

		Assert.Equal(control, player.savePlayer.control);
		Assert.Equal(type, input.inputType);
		Assert.Equal(gyroShown, gyro.gameObject.activeSelf);
		Assert.Equal(notGyroShown, notGyro.gameObject.activeSelf);
		Assert.True(left.gameObject.activeSelf);
		Assert.Equal(steer, input.horizontal);
	}

	static GameObject Wall(float z, int layer)
	{
		SphereCollider wall = new GameObject("Wall") { layer = layer }.AddComponent<SphereCollider>();
		wall.radius = 1;
		wall.transform.position = new Vector3(0, 0, z);
		return wall.gameObject;
	}

	// Only walls on the mask's layers stop the ray; with no hit the full distance is reported.
	[Theory]
	[InlineData(8, 3)]
	[InlineData(0, 10)]
	public void TheCameraDistanceIsTheHitsOrTheFullOne(int layer, float reported)
	{
		// On layer 8 the wall matches the mask 1 << 8, and the ray toward z 10 meets its near
		// surface at 3. On layer 0 the wall is skipped and the full 10 is sent.
		Wall(4, layer);
		float distance = -1;
		CamDistance cam = Add<CamDistance>(c =>
		{
			c.origin = c.transform;
			c.target = new GameObject("Target").transform;
			c.target.position = new Vector3(0, 0, 10);
			c.distance = 10;
			c.mask = 1 << 8;
			c.setDistance = new EventFloat();
			c.setDistance.AddListener(d => distance = d);
		});

		Engine.Step(0.02f);

		Assert.Equal(reported, distance, 4);
	}

	[Fact]
	public void TheCameraMovesInNearAWallAndBackWhenClear()
	{
		GameObject wall = Wall(1.2f, 0);
		Transform pivot = new GameObject("Pivot").transform;
		// The camera is a child of the pivot, which is also its only direction to test. The wall's
		// near surface is 0.2 ahead of the pivot.
		CameraCollision cam = Add<CameraCollision>(c => { c.mask = 1; c.dirs = new[] { pivot }; }, pivot);

		Engine.Step(0.1f);
		Assert.Equal(0.4f, cam.transform.localPosition.z, 4);

		wall.SetActive(false);
		Engine.Step(0.1f);
		Assert.Equal(0.2f, cam.transform.localPosition.z, 4);
	}

	[Fact]
	public void ParkSensorColoursFollowTheObstacleDistance()
	{
		Wall(2, 0);
		Add<MnAvatar>();
		EffectsBody car = Add<EffectsBody>(e => e.isMine = true);
		car.parkSensor = Add<ParkSensor>(s =>
		{
			s.front = s.transform;
			s.back = new GameObject("Back").transform;
			s.back.rotation = Quaternion.Euler(0, 180, 0);
			s.mask = 1;
		});
		SensorUI ui = Add<SensorUI>(u =>
		{
			u.colors = new[] { new Color(0, 0, 0), new Color(1, 1, 1) };
			u.sensors = new[] { u.gameObject.AddComponent<UISprite>(), u.gameObject.AddComponent<UISprite>() };
		});

		Engine.Step(0.02f);
		Engine.Step(0.02f);

		// The front sensor's colour is expected halfway between black and white. The back sensor
		// faces -z, away from the wall, and is expected at black.
		Assert.Equal(0.5f, ui.sensors[0].color.r, 4);
		Assert.Equal(0, ui.sensors[1].color.r);
	}
}
