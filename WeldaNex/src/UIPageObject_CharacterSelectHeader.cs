using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Character select's header: the chosen hero's level, its main deck, the units in
/// that deck and the level-up hint; "ランダム" in random mode.
/// </summary>
public class UIPageObject_CharacterSelectHeader : MonoBehaviour
{
	[SerializeField] private UILabel _nameLabel;
	[SerializeField] private UILabel _deckLabel;
	[SerializeField] private UILabel _unitCountLabel;
	[SerializeField] private UILabel _levelUpLabel;

	public void ChangeHero(API_common.charaInfo charaData, List<API_unit_getHeroList.deckInfo> deckInfoList,
		List<API_unit_getHeroList.positionInfo> positionInfoList, bool isRandom, string levelUpText)
	{
		_nameLabel.text = isRandom ? "ランダム" : "Lv." + charaData.LEVEL;
		_deckLabel.text = isRandom ? string.Empty : "デッキ" + charaData.MAIN_DECK_CODE;
		_unitCountLabel.text = isRandom ? string.Empty : positionInfoList == null ? "未編成" : positionInfoList.Count + "体";
		_levelUpLabel.text = levelUpText;
	}
}
