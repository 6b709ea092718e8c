/// <summary>
/// Area-list reply types; areaInfo carries no fields here.
/// </summary>
public class API_quest_getAreaList : ApiParserBase
{
	public class areaInfo
	{
	}
}
