/*
 * Applies the saved control type and layout. It sets MnInput's input type, then broadcasts one
 * Layout or Control message per option saying whether that option is active. It runs at Start and
 * again after each control or layout change.
 */
using UnityEngine;

public class LayoutSetup : MonoBehaviour
{	
	void Start () 
	{
		SetupAll();
	}

	public void SetControlType(string var)
	{
		Singleton<MnPlayer>.ins.savePlayer.control = var;
		SetupAll();
	}

	public void SetLayout(string var)
	{
		Singleton<MnPlayer>.ins.savePlayer.layout = var;
		SetupAll();
	}
	
	public void SetupMnInput(string var)
	{
		if(var == "Hardware")
		{
			Singleton<MnInput>.ins.inputType = InputType.hardware;
		}

		else if(var == "Gyro")
		{
			Singleton<MnInput>.ins.inputType = InputType.gyro;
		}

		else
		{
			Singleton<MnInput>.ins.inputType = InputType.other;
		}
	}

	public void SetupAll()
	{
		SetupMnInput(Singleton<MnPlayer>.ins.savePlayer.control);

		Messenger<string,bool>.Broadcast( "Layout", "Left", Singleton<MnPlayer>.ins.savePlayer.layout == "Left");
		Messenger<string,bool>.Broadcast( "Layout", "Right", Singleton<MnPlayer>.ins.savePlayer.layout == "Right");		

		Messenger<string,bool>.Broadcast( "Control", "Gyro", Singleton<MnPlayer>.ins.savePlayer.control == "Gyro");
		Messenger<string,bool>.Broadcast( "Control", "SteeringWheel", Singleton<MnPlayer>.ins.savePlayer.control == "SteeringWheel");
		Messenger<string,bool>.Broadcast( "Control", "Button", Singleton<MnPlayer>.ins.savePlayer.control == "Button");

		// !Gyro is true only for SteeringWheel or Button, so Hardware sends false for both Gyro
		// and !Gyro. !Hardware is true for every other control, Gyro included.
		Messenger<string,bool>.Broadcast( "Control", "!Gyro", Singleton<MnPlayer>.ins.savePlayer.control == "SteeringWheel" || Singleton<MnPlayer>.ins.savePlayer.control == "Button");		
		Messenger<string,bool>.Broadcast( "Control", "!Hardware", Singleton<MnPlayer>.ins.savePlayer.control != "Hardware");
	}
}
