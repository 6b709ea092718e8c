/// <summary>
/// Library-list entry: a unit's code, name, text, library number, get division, rarity, art path
/// and type names.
/// </summary>
public class API_library_getList : ApiParserBase
{
	public class LibInfo
	{
		public int ITEM_CODE;
		public string ITEM_NAME;
		public string ITEM_DETAIL;
		public int LIBRARY_NUMBER;
		public int GET_DIV;
		public int RARE_RANK;
		public string FILE_PATH;
		public string UNIT_TYPE_NAME_1;
		public string UNIT_TYPE_NAME_2;
		public string UNIT_TYPE_NAME_3;
	}
}
