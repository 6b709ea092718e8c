/// <summary>
/// IDs of the screens pages move to.
/// </summary>
public class UIPageManager
{
	public static string UISCREENMYPAGE_ID
	{
		get { return "RES_ID_UISCREENMYPAGE"; }
	}
}
