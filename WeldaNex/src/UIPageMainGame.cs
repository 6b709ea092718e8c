/*
 * Battle main page: UIInit registers it as MGManager.Page and copies the starting reserves. While
 * the page is active, UIUpdate rebuilds every label each frame from MGManager's battle state and
 * from this page's gauges, auto flag and reserve lists. Buttons open the battle sub-pages.
 * HuntCancel and CrossfireCancel close the top page, and HuntCancel also clears the hunt item.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// バトルのメイン画面（MGManager.Page）：ターン・ユニット・ゲージ・リザーブを出し、バトルの各画面をボタンで開く
/// </summary>
public class UIPageMainGame : UIAnimatorPageAppBase
{
	[SerializeField] UILabel _turnLabel;
	[SerializeField] UILabel _playerLabel;
	[SerializeField] UILabel _enemyLabel;
	[SerializeField] UILabel _playerReserveLabel;
	[SerializeField] UILabel _enemyReserveLabel;
	[SerializeField] UILabel _gaugeLabel;
	[SerializeField] UILabel _resultLabel;
	[SerializeField] UIButton _btCrossfire;

	/// <summary>
	/// A player leaving reads as LOSE and an enemy leaving as WIN; NONE blanks the label.
	/// </summary>
	static readonly Dictionary<MGDef.RESULT_TYPE, string> RESULT_TEXT = new Dictionary<MGDef.RESULT_TYPE, string>
	{
		{ MGDef.RESULT_TYPE.NONE, string.Empty },
		{ MGDef.RESULT_TYPE.PLAYER_LEAVING, "LOSE" },
		{ MGDef.RESULT_TYPE.ENEMY_LEAVING, "WIN" },
		{ MGDef.RESULT_TYPE.FORCE_DROW, "DRAW" },
	};

	public MGTensionGauge P_TensionGauge { get; } = new MGTensionGauge();
	public MGTensionGauge E_TensionGauge { get; } = new MGTensionGauge();

	public bool IsAuto { get; private set; }

	public List<MGChrParam> PlayerReserveIconList { get; } = new List<MGChrParam>();
	public List<MGChrParam> EnemyReserveIconList { get; } = new List<MGChrParam>();

	protected override IEnumerator UIInit()
	{
		// Set before the first yield, so MGManager.Page points here during init.
		MGManager.Page = this;
		// 始めのリザーブの顔アイコン（後は参戦のたびに並べ直される）
		yield return SetReserveIconList(MGManager.BattleInfo.ReservePlayers, false);
		yield return SetReserveIconList(MGManager.BattleInfo.ReserveEnemies, true);
	}

	protected override void UIUpdate()
	{
		_turnLabel.text = "TURN " + MGManager.LogManager.LogTurn;
		_playerLabel.text = UnitText(false);
		_enemyLabel.text = UnitText(true);
		_playerReserveLabel.text = string.Join(" ", PlayerReserveIconList.Select(p => p.ITEM_NAME));
		_enemyReserveLabel.text = string.Join(" ", EnemyReserveIconList.Select(p => p.ITEM_NAME));
		// Example: player 40, enemy 100 and auto on give "P40 E100 AUTO".
		_gaugeLabel.text = string.Format("P{0} E{1}{2}", P_TensionGauge.Point, E_TensionGauge.Point, IsAuto ? " AUTO" : string.Empty);
		// SetPoint does not clamp, so any point at or above 100 enables crossfire.
		_btCrossfire.isEnabled = P_TensionGauge.Point >= MGTensionGauge.POINT_MAX;
		// A ForceResult missing from RESULT_TEXT makes this lookup throw KeyNotFoundException.
		_resultLabel.text = RESULT_TEXT[MGManager.BattleInfo.ForceResult];
	}

	/// <summary>
	/// リザーブの顔アイコンを並べ直す
	/// </summary>
	public IEnumerator SetReserveIconList(List<MGChrParam> reserveList, bool isEnemy)
	{
		// The given list is copied, not kept, so later changes to it show only after another call.
		List<MGChrParam> iconList = isEnemy ? EnemyReserveIconList : PlayerReserveIconList;
		iconList.Clear();
		iconList.AddRange(reserveList);
		yield return null;
	}

	public IEnumerator changeAuto()
	{
		IsAuto = !IsAuto;
		yield return null;
	}

	/// <summary>
	/// 捕獲をやめる：選んだアイテムを外して捕獲ダイアログを閉じる
	/// </summary>
	public void HuntCancel()
	{
		MGManager.TurnInputData.SetHuntItemID(-1);
		ContentRoot.BackPage();
	}

	/// <summary>
	/// クロスファイアーをやめる：確認ダイアログを閉じる
	/// </summary>
	public void CrossfireCancel()
	{
		ContentRoot.BackPage();
	}

	/// <summary>
	/// 生きているフィールドのユニット：名前 HP チャージ [状態異常]
	/// </summary>
	static string UnitText(bool isEnemy)
	{
		// Example: a player unit Wolf at 30 of 50 HP with 2 charge points and one status error
		// reads "Wolf HP30/50 CP2 [status]"; the units of one side are joined with " / ".
		return string.Join(" / ", MGManager.BattleInfo.FieldUnits.Where(p => p.IsEnemy == isEnemy).Select(p => string.Format("{0} HP{1}/{2} CP{3}{4}", p.ITEM_NAME, p.HpNow, p.HpMax, p.ChargePoint,
			string.Concat(p.StatusErrorList.Select(e => " [" + MGDef.SKILL.DetailText.getStatusErrorStrWard(e.Code) + "]")))));
	}

	protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			// Pages opened without the overlay flag hide this one, which pauses UIUpdate and its
			// buttons until the page resumes.
			case "btMenu": ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_MENU"); break;
			case "btDebug": ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_MENU_DEBUG"); break;
			case "btLog": ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_BATTLELOG"); break;
			case "btInfo": ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_BATTLEINFORMATION", new UIPageMainGame_BattleInformation.Sender("バトル", "敵のユニットをすべて倒すと勝利", 0)); break;
			// The true is isOverlay: this page stays shown and active under the dialog.
			case "btHunt": ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_HUNTDIALOG", true); break;
			case "btCrossfire": ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_CROSSFIREDIALOG", true); break;
			case "btContinue": ContentRoot.PageOpen("RES_ID_UIPAGEMAINGAME_CONTINUEGEM", true); break;
		}
	}
}

/// <summary>
/// テンションゲージ（満タンでクロスファイアー）
/// </summary>
public class MGTensionGauge
{
	public const int POINT_MAX = 100;

	public int Point { get; private set; }

	public void SetPoint(int point)
	{
		Point = point;
	}
}
