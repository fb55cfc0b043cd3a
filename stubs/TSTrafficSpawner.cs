// Stand-in for the iTS traffic system's spawner: only the settings the game passes on.
using UnityEngine;

public class TSTrafficSpawner : MonoBehaviour
{
	public int Amount;
	public float refreshTime;
}
