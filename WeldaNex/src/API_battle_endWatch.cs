/// <summary>
/// 観戦終了
/// </summary>
public class API_battle_endWatch : ApiParserBase
{
	public class result
	{
	}
}
