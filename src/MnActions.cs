using System;

/// <summary>
/// Tells the UI that saved data changed.
/// </summary>
public class MnActions : Singleton<MnActions>
{
    public event Action onRefresh;

    public void Refresh()
    {
        if (this.onRefresh != null) {
            this.onRefresh();
        }
    }
}
