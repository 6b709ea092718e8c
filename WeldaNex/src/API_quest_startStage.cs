/// <summary>
/// Reply of starting a stage: the stage ID.
/// </summary>
public class API_quest_startStage : ApiParserBase
{
	public class result
	{
		public int stage_id;
	}
}
