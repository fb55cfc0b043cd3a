using UnityEngine;

public class EffectsBody : MonoBehaviour 
{
	public bool isMine;
	public ParkSensor parkSensor;

	void Start()
	{
		// Only the player's own car becomes the avatar.
		if(isMine)
		{
			Singleton<MnAvatar>.ins.effectsBody = this;
		}
	}
}
