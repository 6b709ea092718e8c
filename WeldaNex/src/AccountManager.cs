using UnityEngine;
using WeldaNex;

/// <summary>
/// The signed-in user. Sign-in is not in this code: the user ID comes from the settings.
/// </summary>
public class AccountManager
{
	public static string UserID
	{
		get { return SAGameSettings.Instance.UserId; }
	}

	/// <summary>Twitterにも投稿する設定（端末に保存）</summary>
	public static bool IsTwitterPostSetting
	{
		get { return PlayerPrefs.GetInt("TWITTER_POST_SETTING", 0) == 1; }
		set { PlayerPrefs.SetInt("TWITTER_POST_SETTING", value ? 1 : 0); }
	}

	public static int BattleFPS
	{
		get { return SAGameSettings.Instance.BattleFrameRate; }
	}

	public static int OtherFPS
	{
		get { return SAGameSettings.Instance.OtherFrameRate; }
	}
}
