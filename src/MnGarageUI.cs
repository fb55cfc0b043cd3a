public class MnGarageUI : Singleton<MnGarageUI>
{
    public TweenAlpha panelAlpha;
}
