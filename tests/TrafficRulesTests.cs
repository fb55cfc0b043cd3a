using UnityEngine;
using Xunit;

public class TrafficRulesTests : Scene
{
	[Fact]
	public void RedLightPassedAgainstItsFacingAddsAPenalty()
	{
		MnMission mission = Add<MnMission>();
		Add<MnAvatar>();
		GameObject car = new GameObject("Car");
		car.AddComponent<EffectsBody>().isMine = true;
		GameObject body = new GameObject("Body");
		body.transform.parent = car.transform;
		body.AddComponent<BodyTrigger>();
		Collider stop = new GameObject("StopObj").AddComponent<Collider>();
		stop.transform.rotation = Quaternion.Euler(0, 180, 0);
		Engine.Step(0.02f);

		body.SendMessage("OnTriggerEnter", stop);

		Assert.Equal(1, mission.penalty);
	}
}
