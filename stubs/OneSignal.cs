// Stand-in for the OneSignal push plug-in: no service is reached; Init keeps the ids it is given.
public static class OneSignal
{
	public static string appId, googleProjectNumber;

	public static void Init(string appId, string googleProjectNumber)
	{
		OneSignal.appId = appId;
		OneSignal.googleProjectNumber = googleProjectNumber;
	}
}
