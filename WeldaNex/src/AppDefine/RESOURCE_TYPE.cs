namespace AppDefine
{
	/// <summary>
	/// Kinds of art named by a file path; the part after the last '_' is the resource ID's suffix
	/// (AppManager.GetFilePathToResourceID).
	/// </summary>
	public enum RESOURCE_TYPE
	{
		BG_ARENA_BATTLE,
		UNIT_DETAIL,
	}
}
