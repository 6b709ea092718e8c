using Newtonsoft.Json;

/// <summary>
/// Kind of message board; the value is sent as bbs_type.
/// </summary>
public enum MessageTargetCodeDiv
{
	Mine,
	User,
	Gym,
	Mascot,
	Item,
}

/// <summary>
/// The board a message list or a post is for. Without arguments: the signed-in user's own box.
/// </summary>
public class MessageTargetInfo
{
	public MessageTargetCodeDiv TargetCodeDiv { get; private set; }

	public int TargetCode { get; private set; }

	public string TargetName { get; private set; }

	public MessageTargetInfo() : this(MessageTargetCodeDiv.Mine, int.Parse(AccountManager.UserID), "自分")
	{
	}

	[JsonConstructor]
	public MessageTargetInfo(MessageTargetCodeDiv targetCodeDiv, int targetCode, string targetName)
	{
		TargetCodeDiv = targetCodeDiv;
		TargetCode = targetCode;
		TargetName = targetName;
	}

	public string TargetDivName
	{
		get { return new[] { "マイ通信板", "プレイヤー", "ジム", "マスコット", "図鑑" }[(int)TargetCodeDiv]; }
	}

	public string BBSName
	{
		get { return TargetName + "の通信板"; }
	}
}
