using UnityEngine;

public class MnAssets : Singleton<MnAssets>
{
    public DbBody dbBody;

    public Sprite questCharacterSprite;
}
