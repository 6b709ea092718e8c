/*
 * Shows one post in a recycled scroll cell: each SetValue drops the previous post's subscriptions,
 * fills the labels and follows the new post's favourite count and favourited state, while the cell
 * and favourite buttons report the post currently shown.
 */
using System;
using UniRx;
using UnityEngine;
using WeldaNex;

/// <summary>
/// One post in the board's list: poster, text and favourites, kept up to date with the post.
/// </summary>
public class UIObject_MessageCell : SACustomBehaviour, IScrollableCell<object>
{
	[SerializeField]
	UILabel _ownerNameLabel;

	[SerializeField]
	UILabel _messageLabel;

	[SerializeField]
	UILabel _favoriteNumLabel;

	[SerializeField]
	GameObject _favoritedMarkObject;

	[SerializeField]
	UIButton _cellButton;

	[SerializeField]
	UIButton _favoriteButton;

	MessageInfo _messageInfo;

	CompositeDisposable _disposable;

	Subject<MessageInfo> _onClickCellButtonSubject = new Subject<MessageInfo>();

	Subject<MessageInfo> _onClickFavoriteButtonSubject = new Subject<MessageInfo>();

	public IObservable<MessageInfo> OnClickCellButtonObservable { get { return _onClickCellButtonSubject; } }

	public IObservable<MessageInfo> OnClickFavoriteButtonObservable { get { return _onClickFavoriteButtonSubject; } }

	void Awake()
	{
		// The handlers read _messageInfo at tap time, so they report whatever post the cell holds
		// at that moment.
		_cellButton.onClick.Add(new EventDelegate(() => _onClickCellButtonSubject.OnNext(_messageInfo)));
		_favoriteButton.onClick.Add(new EventDelegate(() => _onClickFavoriteButtonSubject.OnNext(_messageInfo)));
	}

	void IScrollableCell<object>.SetValue(object value)
	{
		if (_disposable != null)
		{
			// Disposing first stops a reused cell from still following the post it showed before.
			_disposable.Dispose();
		}
		_disposable = new CompositeDisposable();
		// The value is expected to be a MessageInfo.
		_messageInfo = value as MessageInfo;
		_ownerNameLabel.text = _messageInfo.OwnerName;
		_messageLabel.text = _messageInfo.MessageText;
		_messageInfo.OnChangeFovoriteNumObservable.Subscribe(num => _favoriteNumLabel.text = num.ToString()).AddTo(_disposable);
		_messageInfo.OnChangeIsFavoritedObservable.Subscribe(isFavorited => _favoritedMarkObject.SetActive(isFavorited)).AddTo(_disposable);
	}

	object IScrollableCell<object>.GetValue()
	{
		return _messageInfo;
	}

	Transform IScrollableCell<object>.GetTransform()
	{
		return CacheTransform;
	}

	void OnDestroy()
	{
		// Ends the subscriptions to the last post when the cell goes away.
		if (_disposable != null)
		{
			_disposable.Dispose();
		}
	}
}
