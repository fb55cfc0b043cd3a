/*
 * Plays the garage panel and top bar alpha tweens together, forward or in reverse, so both fade in
 * step.
 */
using UnityEngine;

public class PanelsAlpha : MonoBehaviour 
{    
	public void PlayForward() 
	{
	    Singleton<MnGarageUI>.ins.panelAlpha.PlayForward();
		Singleton<MnBarTop>.ins.tweenAlpha.PlayForward();
    }

	public void PlayReverse() 
	{
	    Singleton<MnGarageUI>.ins.panelAlpha.PlayReverse();
		Singleton<MnBarTop>.ins.tweenAlpha.PlayReverse();
	}
}
