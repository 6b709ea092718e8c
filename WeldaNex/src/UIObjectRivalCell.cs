/*
 * Renders one rival entry in a scrolling list and reports its button clicks. A RivalUserInfo comes
 * in through SetValue or UserInfo, and Start subscribes to that reactive value to redraw every
 * label, panel and the follow button from it, ignoring nulls. Clicks on the block-release, BBS and
 * gym buttons are forwarded as the current user through the three observables. The other public
 * setters adjust parts of the cell on demand and are not re-run when the user changes.
 */
using System;
using UnityEngine;
using UniRx;
using WeldaNex;

public class UIObjectRivalCell : SACustomBehaviour, IScrollableCell<object>
{
	[SerializeField]
	private UILabel _nameLabel;

	[SerializeField]
	private UILabel _buttonLabel;

	[SerializeField]
	private UILabel _periodLabel;

	[SerializeField]
	private UILabel _pvpRatioLabel;

	[SerializeField]
	private UILabel _pvpResultLabel;

	[SerializeField]
	private UIButton _cellButton;

	[SerializeField]
	private UIButton _releaseBlockButton;

	[SerializeField]
	private UIButton _gymButton;

	[SerializeField]
	private UILabel _gymButtonLabel;

	[SerializeField]
	private UIButton _bbsButton;

	[SerializeField]
	private UIButton _deckButton;

	[SerializeField]
	private UIObject_Emblem _emblem;

	[SerializeField]
	private GameObject _rivalPanel;

	[SerializeField]
	private GameObject _nomalPanel;

	[SerializeField]
	private GameObject _fadePanel;

	[SerializeField]
	private GameObject _agentPolicyObj;

	private Color COL_DISABLE_BT_TEXT = new Color(0.5f, 0.5f, 0.5f);

	private Color COL_JUDGE_BT_TEXT_EFFECT = new Color(1f, 1f, 1f);

	private Color COL_JUDGE_BT_TEXT_TOP = new Color(0.2627451f, 0.2f, 0.07450981f);

	private Color COL_JUDGE_BT_TEXT_BOTTOM = new Color(0f, 0f, 0f);

	private ReactiveProperty<RivalUserInfo> _userInfo = new ReactiveProperty<RivalUserInfo>();

	/// <summary>
	/// Tracks whether the follow limit is reached; it is serialized so its starting value can be
	/// set in the scene.
	/// </summary>
	[SerializeField]
	private BoolReactiveProperty _isMaxFollow = new BoolReactiveProperty(initialValue: false);

	private Subject<RivalUserInfo> _onClickBBSButtonSubject = new Subject<RivalUserInfo>();

	private Subject<RivalUserInfo> _onClickReleaseBlockButtonSubject = new Subject<RivalUserInfo>();

	private Subject<RivalUserInfo> _onClickGymButtonSubject = new Subject<RivalUserInfo>();

	void IScrollableCell<object>.SetValue(object value)
	{
		// The as cast turns any non-RivalUserInfo value into null, which the WhereNotNull filter
		// in Start skips, so the cell keeps showing its previous user.
		_userInfo.Value = (value as RivalUserInfo);
	}

	object IScrollableCell<object>.GetValue()
	{
		return _userInfo.Value;
	}

	Transform IScrollableCell<object>.GetTransform()
	{
		return base.CacheTransform;
	}

	public RivalUserInfo UserInfo
	{
		get
		{
			return _userInfo.Value;
		}
		set
		{
			_userInfo.Value = value;
		}
	}

	public bool IsMaxFollow
	{
		set
		{
			_isMaxFollow.Value = value;
		}
	}

	public IObservable<RivalUserInfo> OnClickBBSButtonObservable => _onClickBBSButtonSubject;

	public IObservable<RivalUserInfo> OnClickReleaseBlockObservable => _onClickReleaseBlockButtonSubject;

	public IObservable<RivalUserInfo> OnClickGymButtonObservable => _onClickGymButtonSubject;

	private void Start()
	{
		// Each optional button is wired only if assigned, and a click while no user is set emits
		// nothing.
		if (_releaseBlockButton != null)
		{
			_releaseBlockButton.onClick.Add(new EventDelegate(delegate
			{
				if (_userInfo.Value != null)
				{
					_onClickReleaseBlockButtonSubject.OnNext(_userInfo.Value);
				}
			}));
		}
		if (_bbsButton != null)
		{
			_bbsButton.onClick.Add(new EventDelegate(delegate
			{
				if (_userInfo.Value != null)
				{
					_onClickBBSButtonSubject.OnNext(_userInfo.Value);
				}
			}));
		}
		if (_gymButton != null)
		{
			_gymButton.onClick.Add(new EventDelegate(delegate
			{
				if (_userInfo.Value != null)
				{
					_onClickGymButtonSubject.OnNext(_userInfo.Value);
				}
			}));
		}
		// A ReactiveProperty pushes its current value on subscribe, so a user set before Start is
		// drawn here at once.
		_userInfo.WhereNotNull().Subscribe(delegate(RivalUserInfo userInfo)
		{
			_nameLabel.text = userInfo.UserName;
			_emblem.EmblemPartsList = userInfo.EmblemPartsList;
			// Period is zero-padded to three digits, e.g. 7 gives 第007期.
			_periodLabel.text = $"第{userInfo.Period:D3}期";
			// Rating is stored in tenths: 1234 shows as 123.4.
			_pvpRatioLabel.text = userInfo.Rating / 10 + "." + userInfo.Rating % 10;
			_pvpResultLabel.text = $"{userInfo.WinNum:D3}勝 {userInfo.LoseNum:D3}敗";
			_rivalPanel.SetActive(userInfo.FollowDiv == RivalUserInfo.FollowStatus.Rival);
			_nomalPanel.SetActive(userInfo.FollowDiv != RivalUserInfo.FollowStatus.Rival);
			// Blacklist and gym list entries hide the follow button; blacklist entries get the
			// release button instead.
			_cellButton.gameObject.SetActive(!userInfo.IsFromBlackList && !userInfo.IsFromGymList);
			if (_releaseBlockButton != null)
			{
				_releaseBlockButton.gameObject.SetActive(userInfo.IsFromBlackList);
			}
			// Follow and Rival get the unfollow label, while Follower and any other value get the
			// follow label.
			switch (userInfo.FollowDiv)
			{
			case RivalUserInfo.FollowStatus.Follow:
				_buttonLabel.text = "フォロー解除";
				break;
			case RivalUserInfo.FollowStatus.Follower:
				_buttonLabel.text = "フォローする";
				break;
			case RivalUserInfo.FollowStatus.Rival:
				_buttonLabel.text = "フォロー解除";
				break;
			default:
				_buttonLabel.text = "フォローする";
				break;
			}
			_cellButton.isEnabled = (!_isMaxFollow.Value || userInfo.FollowDiv == RivalUserInfo.FollowStatus.Follow || userInfo.FollowDiv == RivalUserInfo.FollowStatus.Rival);
		});
		// At the follow limit the button stays enabled only for unfollowing, meaning Follow or
		// Rival status; a newly set user gets the same rule above. This reads _userInfo.Value
		// without a null check, so a user must be set before IsMaxFollow changes after Start.
		_isMaxFollow.Subscribe(delegate(bool isMaxFollow)
		{
			_cellButton.isEnabled = (!isMaxFollow || _userInfo.Value.FollowDiv == RivalUserInfo.FollowStatus.Follow || _userInfo.Value.FollowDiv == RivalUserInfo.FollowStatus.Rival);
		});
	}

	/// <summary>
	/// Hides the win and loss label; nothing in this class shows it again.
	/// </summary>
	public void SetDeshiBattleUI()
	{
		_pvpResultLabel.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// Applies IsDisable to the buttons and fade panel. It must be called again after IsDisable
	/// changes, and it does nothing while no user is set.
	/// </summary>
	public void SetFadeBoard()
	{
		if (UserInfo != null)
		{
			if (_bbsButton != null)
			{
				_bbsButton.isEnabled = !UserInfo.IsDisable;
			}
			if (_deckButton != null)
			{
				_deckButton.isEnabled = !UserInfo.IsDisable;
			}
			if (_cellButton != null)
			{
				_cellButton.gameObject.SetActive(!UserInfo.IsDisable);
			}
			if (_fadePanel != null)
			{
				_fadePanel.gameObject.SetActive(UserInfo.IsDisable);
			}
		}
	}

	/// <summary>
	/// The label turns grey only when isEnable is false, and the judge style is applied only when
	/// Isjudge is true; neither branch restores defaults, so styling from earlier calls stays.
	/// </summary>
	public void SetGymButton(bool isActive, string text = "", bool isEnable = true, bool Isjudge = false)
	{
		_gymButton.gameObject.SetActive(isActive);
		_gymButtonLabel.text = text;
		_gymButton.isEnabled = isEnable;
		if (!isEnable)
		{
			_gymButtonLabel.color = COL_DISABLE_BT_TEXT;
		}
		if (Isjudge)
		{
			_gymButton.normalSprite = "CommonUI_btn_05";
			_gymButtonLabel.effectColor = COL_JUDGE_BT_TEXT_EFFECT;
			_gymButtonLabel.gradientTop = COL_JUDGE_BT_TEXT_TOP;
			_gymButtonLabel.gradientBottom = COL_JUDGE_BT_TEXT_BOTTOM;
		}
	}

	/// <summary>
	/// Shows the agent policy marker for any positive AgentPolicy; a user must already be set.
	/// </summary>
	public void SetAgentPolicy()
	{
		_agentPolicyObj.SetActive(_userInfo.Value.AgentPolicy > 0);
	}
}
