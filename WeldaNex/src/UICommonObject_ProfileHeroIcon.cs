using UnityEngine;

/// <summary>
/// A hero on the profile: its icon, level and wins; a hero the user does not own is greyed out.
/// </summary>
public class UICommonObject_ProfileHeroIcon : MonoBehaviour
{
	[SerializeField] private UISprite _iconSprite;
	[SerializeField] private UILabel _levelLabel;
	[SerializeField] private UILabel _winCountLabel;

	public void SetUp(string heroItemCode, int level, int winCount, bool isNotOwned)
	{
		_iconSprite.spriteName = "RES_ID_I" + heroItemCode + "_ICON";
		_iconSprite.color = isNotOwned ? new Color(0.5f, 0.5f, 0.5f) : new Color(1f, 1f, 1f);
		_levelLabel.text = isNotOwned ? "-" : "Lv." + level;
		_winCountLabel.text = winCount + "勝";
	}
}
