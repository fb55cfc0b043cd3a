/// <summary>
/// The player's own car.
/// </summary>
public class MnAvatar : Singleton<MnAvatar>
{
    public EffectsBody effectsBody;
}
