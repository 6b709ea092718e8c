using WeldaNex;

/// <summary>
/// Base of the game's pages.
/// </summary>
public class UIPageAppBase : SAUIPageBase
{
}
