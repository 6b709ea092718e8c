/*
 * Tracks which of the nine cells on each side hold a unit or a dropped item, along with per-cell
 * ride flags and the camera motion number. After units move, call UpdateFieldDic to rebuild the
 * unit maps from the battle's field units, then UpdateFieldRideFlg to copy them into the flags.
 * Item drops and pickups read the same maps.
 */
using System.Collections.Generic;

/// <summary>
/// フィールド（片側 9 マス）：どのマスに誰がいるか、落ちているアイテム、カメラ
/// </summary>
public class MGStageInfo
{
	/// <summary>
	/// マスの乗りフラグ（今乗っている・一度でも乗った）
	/// </summary>
	public class FieldWork
	{
		public bool[] PlayerRideFlg = new bool[MGDef.FIELD_MAX];
		public bool[] EnemyRideFlg = new bool[MGDef.FIELD_MAX];
		public bool[] PlayerRideEvenOnceFlg = new bool[MGDef.FIELD_MAX];
		public bool[] EnemyRideEvenOnceFlg = new bool[MGDef.FIELD_MAX];

		/// <summary>
		/// Each index must lie in 0 to 8; a null list is skipped.
		/// </summary>
		public void updateFieldRideEvenOnceFlg(List<int> playerList, List<int> enemyList, bool flag)
		{
			playerList?.ForEach(i => PlayerRideEvenOnceFlg[i] = flag);
			enemyList?.ForEach(i => EnemyRideEvenOnceFlg[i] = flag);
		}
	}

	private Dictionary<int, MGChrParam> _playerFieldDic = new Dictionary<int, MGChrParam>();
	private Dictionary<int, MGChrParam> _enemyFieldDic = new Dictionary<int, MGChrParam>();
	private Dictionary<int, API_battle_getBattleInfo.fieldItemInfo> _playerItemDic = new Dictionary<int, API_battle_getBattleInfo.fieldItemInfo>();
	private Dictionary<int, API_battle_getBattleInfo.fieldItemInfo> _enemyItemDic = new Dictionary<int, API_battle_getBattleInfo.fieldItemInfo>();

	public FieldWork Field3DWork { get; } = new FieldWork();

	/// <summary>カメラ演出の番号．-1 は通常のカメラ</summary>
	public int CameraMotion { get; private set; } = -1;

	public void set3dCameraMotion(int fieldNumber, bool isEnemy, int motion)
	{
		CameraMotion = motion;
	}

	public void reset3dCameraMotion()
	{
		CameraMotion = -1;
	}

	/// <summary>
	/// マス番号→生きているユニットの辞書を作り直す
	/// </summary>
	public void UpdateFieldDic()
	{
		_playerFieldDic.Clear();
		_enemyFieldDic.Clear();
		// If two units share a cell number, the later one in FieldUnits wins.
		foreach (var prm in MGManager.BattleInfo.FieldUnits)
		{
			(prm.IsEnemy ? _enemyFieldDic : _playerFieldDic)[prm.FieldNumber] = prm;
		}
	}

	public void UpdateFieldRideFlg()
	{
		for (int i = 0; i < MGDef.FIELD_MAX; i++)
		{
			Field3DWork.PlayerRideFlg[i] = _playerFieldDic.ContainsKey(i);
			Field3DWork.EnemyRideFlg[i] = _enemyFieldDic.ContainsKey(i);
			// The OR keeps a cell marked once any unit has stood on it, even after that unit
			// leaves.
			Field3DWork.PlayerRideEvenOnceFlg[i] |= Field3DWork.PlayerRideFlg[i];
			Field3DWork.EnemyRideEvenOnceFlg[i] |= Field3DWork.EnemyRideFlg[i];
		}
	}

	/// <summary>
	/// 空いているマス（ユニットもアイテムもない）に、両端末で同じ乱数でアイテムを落とす
	/// </summary>
	public void DropFieldItem(API_battle_getBattleInfo.fieldItemInfo info, bool isEnemy)
	{
		var fieldDic = isEnemy ? _enemyFieldDic : _playerFieldDic;
		var itemDic = isEnemy ? _enemyItemDic : _playerItemDic;
		List<int> freeList = new List<int>();
		for (int i = 0; i < MGDef.FIELD_MAX; i++)
		{
			if (!fieldDic.ContainsKey(i) && !itemDic.ContainsKey(i))
			{
				freeList.Add(i);
			}
		}
		if (freeList.Count > 0)
		{
			// The draw picks a position in freeList rather than a cell: with free cells 2, 5 and
			// 7, a draw of 1 drops the item on cell 5. When no cell is free, no draw happens.
			itemDic[freeList[MGManager.NetworkRandom.GetRangeNumber(0, freeList.Count)]] = info;
		}
	}

	/// <summary>
	/// ユニットのマスにアイテムがあれば拾わせる
	/// </summary>
	public void ReflectionFieldItem(MGChrParam prm)
	{
		var itemDic = prm.IsEnemy ? _enemyItemDic : _playerItemDic;
		API_battle_getBattleInfo.fieldItemInfo item;
		if (itemDic.TryGetValue(prm.FieldNumber, out item))
		{
			// The item is removed before AddItem so it cannot be picked up twice.
			itemDic.Remove(prm.FieldNumber);
			prm.AddItem(item);
		}
	}
}
