/*
 * On start, spawns the player's last saved car at this point's position and rotation.
 */
using UnityEngine;

public class SpawnPointGarage : MonoBehaviour 
{
	void Start () 
	{
		Instantiate(Singleton<MnAssets>.ins.dbBody.GetByID(Singleton<MnPlayer>.ins.savePlayer.lastCar).gameObject, transform.position, transform.rotation);
    }
}
