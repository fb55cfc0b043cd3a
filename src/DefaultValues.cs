/// <summary>
/// Fixed numbers of the game.
/// </summary>
public static class DefaultValues
{
	public const int missions = 20;

	/// <summary>
	/// The base figures a car's stats add to.
	/// </summary>
	public static class RacingCar
	{
		public const float maxSpeed = 160;
		public const float acceleration = 8;
		public const float steerSpeed = 2;
	}
}
