/*
 * Gem purchase confirmation: the right button buys the gem pack through Billing and closes once it
 * is paid, or else shows a failure text; the left button just closes.
 */
using WeldaNex;
using UnityEngine;

/// <summary>
/// ジェム購入確認ダイアログ：はいでストアの購入．支払われたら閉じ、支払われなければそう出す
/// </summary>
public class UIPageGem_PurchaseYesNoDialog : UIAnimatorPageAppBase
{
	const string PRODUCT_ID = "gem_pack";

	[SerializeField]
	UILabel _messageLabel;

	protected override void UIButtonClicked(UIButton btn)
	{
		switch (btn.name)
		{
			case "btRight":
				Billing.Purchase(PRODUCT_ID, (isPaid) =>
				{
					if (isPaid)
					{
						ContentRoot.BackPage();
					}
					else
					{
						_messageLabel.text = "購入できませんでした";
					}
				});
				break;
			case "btLeft":
				ContentRoot.BackPage();
				break;
		}
	}
}
