/// <summary>
/// The mission being played.
/// </summary>
public static class StMission
{
    public static int id;
}
