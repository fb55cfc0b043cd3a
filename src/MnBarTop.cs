public class MnBarTop : Singleton<MnBarTop>
{
    public TweenAlpha tweenAlpha;
}
