/*
 * Shows one nearby user in a scrolling list: the list sets the row's value through SetValue, and
 * the challenge button reports that user through an observable.
 */
using System;
using UniRx;
using UnityEngine;

/// <summary>
/// A nearby user's row: name, rate, the reward icon when a battle with this user earns it, and the
/// challenge button.
/// </summary>
public class UIObject_FreeBattlePlayerCell : MonoBehaviour, IScrollableCell<object>
{
	[SerializeField] private UILabel _nameLabel;
	[SerializeField] private UILabel _rateLabel;
	[SerializeField] private UISprite _getItemSprite;
	[SerializeField] private UIButton _challengeButton;

	private FreeBattleUserInfo _info;
	private readonly Subject<FreeBattleUserInfo> _onClickChallengeButton = new Subject<FreeBattleUserInfo>();

	public IObservable<FreeBattleUserInfo> OnClickChallengeButtonObservable
	{
		get { return _onClickChallengeButton; }
	}

	public FreeBattleUserInfo FreeBattleUserInfo
	{
		get { return _info; }
		set
		{
			_info = value;
			_nameLabel.text = value.UserName;
			// Rate is held in tenths, so 1234 shows as 123.4.
			_rateLabel.text = (value.Rate / 10) + "." + (value.Rate % 10);
		}
	}

	private void Awake()
	{
		// Stays hidden until SetNearBattleItem decides.
		_getItemSprite.gameObject.SetActive(false);
		_challengeButton.onClick.Add(new EventDelegate(() => _onClickChallengeButton.OnNext(_info)));
	}

	public void SetNearBattleItem(int itemCode)
	{
		// Reads the row's user, so call it after the user is set; the icon shows only for a
		// positive item code on the first nearby battle.
		_getItemSprite.gameObject.SetActive(itemCode > 0 && _info.FirstNearbyBattleFlg);
		_getItemSprite.spriteName = "RES_ID_I" + itemCode + "_ICON";
	}

	public void SetValue(object value)
	{
		FreeBattleUserInfo = (FreeBattleUserInfo)value;
	}

	public object GetValue()
	{
		return _info;
	}

	public Transform GetTransform()
	{
		return transform;
	}
}
