using System;
using System.Collections.Generic;
using UniRx;
using WeldaNex;

/// <summary>
/// One board post. Favourite, follow, block, report and delete send their call and then update
/// the post; the pages follow the changes through the observables.
/// </summary>
public class MessageInfo
{
	/// <summary>
	/// The signed-in user's relation to the poster; the values are the server's FOLLOW_DIV 0 to 3.
	/// </summary>
	public enum FollowStatus
	{
		Other,
		Follow,
		Follower,
		Rival
	}

	private ReactiveProperty<int> _fovoriteNum;
	private ReactiveProperty<bool> _isFavorited;
	private ReactiveProperty<FollowStatus> _ownerFollowStatus;
	private ReactiveProperty<bool> _isCanReport;
	private ReactiveProperty<bool> _isCanBlock;

	public int BbsID { get; private set; }
	public int OwnerID { get; private set; }
	public string OwnerName { get; private set; }
	public string DestinationName { get; private set; }
	public string MessageText { get; private set; }
	public bool IsRecently { get; private set; }
	public bool IsCanDelete { get; private set; }

	public MessageInfo(int bbsID, int ownerID, string ownerName, string destinationName, string messageText, bool isRecently, int fovoriteNum, bool isFavorited, FollowStatus ownerFollowStatus, bool isReported)
	{
		BbsID = bbsID;
		OwnerID = ownerID;
		OwnerName = ownerName;
		DestinationName = destinationName;
		MessageText = messageText;
		IsRecently = isRecently;
		// Only the poster may delete a post; report and block are for other players' posts.
		bool isMine = ownerID == int.Parse(AccountManager.UserID);
		IsCanDelete = isMine;
		_fovoriteNum = new ReactiveProperty<int>(fovoriteNum);
		_isFavorited = new ReactiveProperty<bool>(isFavorited);
		_ownerFollowStatus = new ReactiveProperty<FollowStatus>(ownerFollowStatus);
		_isCanReport = new ReactiveProperty<bool>(!isMine && !isReported);
		_isCanBlock = new ReactiveProperty<bool>(!isMine);
	}

	public IObservable<int> OnChangeFovoriteNumObservable { get { return _fovoriteNum; } }
	public IObservable<bool> OnChangeIsFavoritedObservable { get { return _isFavorited; } }
	public IObservable<FollowStatus> OnChangeOwnerFollowStatus { get { return _ownerFollowStatus; } }
	public IObservable<bool> OnChangeIsCanReportObservable { get { return _isCanReport; } }
	public IObservable<bool> OnChangeIsCanBlockObservable { get { return _isCanBlock; } }

	public bool IsFavorited { get { return _isFavorited.Value; } }
	public bool IsCanReport { get { return _isCanReport.Value; } }

	public bool IsCanBlock
	{
		get { return _isCanBlock.Value; }
		set { _isCanBlock.Value = value; }
	}

	public FollowStatus OwnerFollowStatus
	{
		get { return _ownerFollowStatus.Value; }
		set { _ownerFollowStatus.Value = value; }
	}

	/// <summary>
	/// Another player whom the user does not follow yet (Other or Follower).
	/// </summary>
	public bool IsCanFollow
	{
		get { return OwnerID != int.Parse(AccountManager.UserID) && (OwnerFollowStatus == FollowStatus.Other || OwnerFollowStatus == FollowStatus.Follower); }
	}

	/// <summary>
	/// Sends the opposite of the current favourite state; on reply the state flips and the count
	/// moves by one.
	/// </summary>
	public void SwitchFovorite(SAUIContentManager contentRoot, Action onEnd)
	{
		bool isFavorite = !IsFavorited;
		Call<API_bbs_setFavorite.result>(contentRoot, new Dictionary<string, string> { { "bbs_id", BbsID.ToString() }, { "favorite_flg", isFavorite ? "1" : "0" } }, () => {
			_isFavorited.Value = isFavorite;
			_fovoriteNum.Value += isFavorite ? 1 : -1;
		}, onEnd);
	}

	/// <summary>
	/// Following a follower makes a rival.
	/// </summary>
	public void FollowOwner(SAUIContentManager contentRoot, Action onEnd)
	{
		Call<API_bbs_follow.result>(contentRoot, new Dictionary<string, string> { { "user_id", OwnerID.ToString() } }, () => {
			OwnerFollowStatus = OwnerFollowStatus == FollowStatus.Follower ? FollowStatus.Rival : FollowStatus.Follow;
		}, onEnd);
	}

	public void BlockOwner(SAUIContentManager contentRoot, Action onEnd)
	{
		Call<API_bbs_block.result>(contentRoot, new Dictionary<string, string> { { "user_id", OwnerID.ToString() } }, () => {
			IsCanBlock = false;
		}, onEnd);
	}

	public void ReportMessage(SAUIContentManager contentRoot, Action onEnd)
	{
		Call<API_bbs_report.result>(contentRoot, new Dictionary<string, string> { { "bbs_id", BbsID.ToString() } }, () => {
			_isCanReport.Value = false;
		}, onEnd);
	}

	public void DeleteMessage(SAUIContentManager contentRoot, Action onEnd)
	{
		Call<API_bbs_deleteMessage.result>(contentRoot, new Dictionary<string, string> { { "bbs_id", BbsID.ToString() } }, () => {
		}, onEnd);
	}

	private void Call<T>(SAUIContentManager contentRoot, Dictionary<string, string> param, Action onReply, Action onEnd)
	{
		new LoadSequenceHandler(contentRoot, () => {
			if (onEnd != null)
			{
				onEnd();
			}
		}, new WebAPICallHandler<T>(param, result => onReply(), contentRoot)).StartSequence();
	}
}

public static class MessageInfoMapper
{
	/// <summary>
	/// A post on another board names its own board; otherwise it went to the listed board.
	/// </summary>
	public static MessageInfo ToMessageInfo(API_bbs_getMessageList.bbsInfo source, MessageTargetCodeDiv targetCodeDiv, string targetName)
	{
		string destinationName = string.IsNullOrEmpty(source.TARGET_NAME) && targetCodeDiv != MessageTargetCodeDiv.Mine ? targetName : source.TARGET_NAME;
		return new MessageInfo(source.BBS_ID, source.USER_ID, source.USER_NAME, destinationName, source.BODY, source.NEW_FLG == 1, source.FAVORITE_NUM, source.FAVORITE_FLG == 1, (MessageInfo.FollowStatus)source.FOLLOW_DIV, source.REPORT_FLG == 1);
	}
}
