/// <summary>
/// Reply of sending a board post: a success flag plus resultBase's error info.
/// </summary>
public class API_bbs_sendMessage : ApiParserBase
{
	public class result : API_common.resultBase
	{
		public int SuccessFlg;
	}
}
