/*
 * Smooths a button steering target into MnInput's horizontal axis each frame.
 */
using UnityEngine;

public class ButtonDir : MonoBehaviour 
{
	public float targetHorizontal;
	public float curHorizontal = 0;
	public float speed = 1;

	void Update () 
	{
		// Returning to zero, or closing a gap larger than 1 (for example -1 to 1), moves at triple
		// speed. Smaller changes move at base speed.
		if(targetHorizontal == 0)
		{
			curHorizontal = Mathf.MoveTowards(curHorizontal, targetHorizontal, speed * Time.deltaTime * 3);
		}
		else if(Mathf.Abs(targetHorizontal - curHorizontal) > 1)
		{
			curHorizontal = Mathf.MoveTowards(curHorizontal, targetHorizontal, speed * Time.deltaTime * 3);
		}
		else
		{
			curHorizontal = Mathf.MoveTowards(curHorizontal, targetHorizontal, speed * Time.deltaTime);
		}

		Singleton<MnInput>.ins.SetHorizontal(curHorizontal);
	}

	public void SetHorizontal (float value) 
	{
		targetHorizontal = value;
	}
}
