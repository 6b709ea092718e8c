/*
 * Defines the response shape for a stage-list call: a list of stage entries, each holding two
 * strings and an integer field.
 */
using System.Collections.Generic;

public class API_user_getStageInfo : ApiParserBase
{
  public class result
  {
    public List<API_user_getStageInfo.stageInfo> STAGE_LIST = new List<API_user_getStageInfo.stageInfo>();
  }

  public class stageInfo
  {
    public string STAGE_INFO;
    public string STAGE_NAME;
    public int FILED_ID;
  }
}
