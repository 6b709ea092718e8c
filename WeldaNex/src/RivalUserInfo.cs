/*
 * Holds a rival user's profile, record and follow relation, and maps server user records into it.
 * Both mapper methods build the emblem parts from the record's icon field and cast its follow code
 * to FollowStatus. They differ only in which source flag they set: ToRivalInfo sets the blacklist
 * flag and clears the gym flag, and ToRivalGymInfo does the reverse.
 */
using System.Collections.Generic;
using System.Linq;
using WeldaNex;

public class RivalUserInfo
{
	/// <summary>
	/// Server follow codes are cast straight to this enum, so 0 to 3 map in declared order; any
	/// other number keeps an unnamed value.
	/// </summary>
	public enum FollowStatus
	{
		Other,
		Follow,
		Follower,
		Rival
	}

	public int UserID { get; private set; }

	public int MascotID { get; private set; }

	public string UserName { get; private set; }

	public int Rating { get; private set; }

	public List<EmblemParts> EmblemPartsList { get; private set; }

	public int Period { get; private set; }

	public int WinNum { get; private set; }

	public int LoseNum { get; private set; }

	public FollowStatus FollowDiv { get; private set; }

	public bool IsMascot { get; private set; }

	public bool IsFromBlackList { get; private set; }

	public bool IsFromGymList { get; private set; }

	public int AgentPolicy { get; private set; }

	/// <summary>
	/// This is the only property writable after construction; UIObjectRivalCell.SetFadeBoard reads
	/// it to grey out a cell.
	/// </summary>
	public bool IsDisable { get; set; }

	public RivalUserInfo(int userID, string userName, int rating, List<EmblemParts> emblemPartsList, int period, int winNum, int loseNum, int agentPolicy, FollowStatus followDiv, bool isFromBlackList, bool isFromGymList, int mascotID = 0)
	{
		UserID = userID;
		UserName = userName;
		Rating = rating;
		EmblemPartsList = emblemPartsList;
		Period = period;
		WinNum = winNum;
		LoseNum = loseNum;
		AgentPolicy = agentPolicy;
		FollowDiv = followDiv;
		IsFromBlackList = isFromBlackList;
		IsFromGymList = isFromGymList;
		// A mascot ID of 0, the default, marks an ordinary user.
		IsMascot = mascotID != 0;
		MascotID = mascotID;
	}
}
public static class RivalInfoMapper
{
	public static RivalUserInfo ToRivalInfo(this API_common.userInfo source, bool isFromBlackList, SAResourceLoadHelper loader = null)
	{
		return new RivalUserInfo(source.USER_ID, source.USER_NAME, source.PVP_RATIO, (from info in EmblemInfo.GetEmblemInfoListFromEmblemID(source.ICON_FILE_PATH)
			select info.ToEmblemParts(loader)).ToList(), source.PERIOD, source.WIN_COUNT, source.LOSE_COUNT, source.GYM_AGENT_POLICY, (RivalUserInfo.FollowStatus)source.FOLLOW_DIV, isFromBlackList, false, source.MASCOT_ID);
	}

	public static RivalUserInfo ToRivalGymInfo(this API_common.userInfo source, bool isFromGym = true, SAResourceLoadHelper loader = null)
	{
		return new RivalUserInfo(source.USER_ID, source.USER_NAME, source.PVP_RATIO, (from info in EmblemInfo.GetEmblemInfoListFromEmblemID(source.ICON_FILE_PATH)
			select info.ToEmblemParts(loader)).ToList(), source.PERIOD, source.WIN_COUNT, source.LOSE_COUNT, source.GYM_AGENT_POLICY, (RivalUserInfo.FollowStatus)source.FOLLOW_DIV, false, isFromGym, source.MASCOT_ID);
	}
}
