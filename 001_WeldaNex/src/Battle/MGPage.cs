using System.Collections;
using System.Collections.Generic;
using WeldaNex;

/// <summary>
/// バトル画面の表示の窓口（画面側が ContentRoot を入れる）
/// </summary>
public partial class MGPage
{
	public SAUIContentManager ContentRoot { get; set; }

	public List<MGChrParam> PlayerReserveIconList { get; } = new List<MGChrParam>();
	public List<MGChrParam> EnemyReserveIconList { get; } = new List<MGChrParam>();

	/// <summary>
	/// リザーブの顔アイコンを並べ直す
	/// </summary>
	public IEnumerator SetReserveIconList(List<MGChrParam> reserveList, bool isEnemy)
	{
		List<MGChrParam> iconList = isEnemy ? EnemyReserveIconList : PlayerReserveIconList;
		iconList.Clear();
		iconList.AddRange(reserveList);
		yield return null;
	}
}
