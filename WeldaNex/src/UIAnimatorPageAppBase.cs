/// <summary>
/// Base of the game's dialogs and battle pages.
/// </summary>
public class UIAnimatorPageAppBase : UIPageAppBase
{
}
