using System.Collections;

/// <summary>
/// バトル画面の窓口：テンションゲージ、オート、捕獲・クロスファイアーのやめ方
/// </summary>
public partial class MGPage
{
	public MGTensionGauge P_TensionGauge { get; } = new MGTensionGauge();
	public MGTensionGauge E_TensionGauge { get; } = new MGTensionGauge();

	public bool IsAuto { get; private set; }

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
