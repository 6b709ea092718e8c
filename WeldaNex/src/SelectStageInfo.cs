/// <summary>
/// ステージ選択時の必要パラメータ
/// </summary>
public class SelectStageInfo
{
	public int StageID { get; set; }
}
