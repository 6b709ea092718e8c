using System.Collections.Generic;

public class API_bbs_getMessageList : ApiParserBase
{
	public class result
	{
		public string TARGET_NAME;
		public List<bbsInfo> BbsList = new List<bbsInfo>();
	}

	/// <summary>
	/// One board post; read by MessageInfoMapper.ToMessageInfo.
	/// </summary>
	public partial class bbsInfo
	{
		public int BBS_ID;
		public int USER_ID;
		public string USER_NAME;
		public string BODY;
		/// <summary>The board the post went to; empty when it is the listed board itself.</summary>
		public string TARGET_NAME;
		public int FAVORITE_NUM;
		public int FAVORITE_FLG;
		/// <summary>The signed-in user's relation to the poster (MessageInfo.FollowStatus).</summary>
		public int FOLLOW_DIV;
		public int REPORT_FLG;
		public int NEW_FLG;
	}
}
