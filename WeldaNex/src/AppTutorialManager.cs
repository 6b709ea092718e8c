using WeldaNex;

/// <summary>
/// The tutorial's state. The tutorial is not in this code: the signed-in user has finished it.
/// </summary>
public class AppTutorialManager : SAManagerBase<AppTutorialManager>
{
	public bool IsTutorialEnd
	{
		get { return true; }
	}
}
