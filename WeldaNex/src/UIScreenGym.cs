/*
 * Before the base initialisation runs, fetches the user's gym details and chooses the first page:
 * the gym top page for a member, the unassigned page otherwise.
 */
using UnityEngine;
using System.Collections;
using WeldaNex;

public class UIScreenGym : SAUIScreenBase
{
	protected override IEnumerator UIInit()
	{
		bool isEnd = false;
		var loadSequence = new LoadSequenceHandler(ContentRoot)
		{
			new WebAPICallHandler<API_gym_getDetail.result>(
				new System.Collections.Generic.Dictionary<string, string>(){ { "user_id", int.Parse(AccountManager.UserID).ToString() } },
				(result) =>
				{
					if (0 < result.ErrorInfo.errorCode)
					{
						System.Action changePage = () => SAUtility.waitConditionsComplete(
							() => ContentRoot.IsStateIdle && ContentRoot.IsCurrent(this),
							() => SAUISystemManager.setScreenChange("RES_ID_UISCREENMYPAGE"));
						UIPageCommon_OkDialog.openDialog(ContentRoot, result.ErrorInfo.errorTitle, result.ErrorInfo.errorMessage, false, changePage);
					}
					else
					{
						API_common.gymInfo newGymInfo = result.gymInfo;

						// AGENT_POLICY and the gym data go onto the stack for the page chosen
						// below.
						CacheStackManager.Stack.set("AGENT_POLICY", result.myAgentPolicy);

						// A gym ID of zero or less means no membership, so the waiting-gym list is
						// stored instead.
						if (0 < newGymInfo.id)
						{
							CacheStackManager.Stack.set(newGymInfo);
							setPageTarget("RES_ID_UIPAGEGYM_TOP");
						}
						else
						{
							CacheStackManager.Stack.set(result.waitingGymInfo);
							setPageTarget("RES_ID_UIPAGEGYM_UNASSIGNED");
						}
					}
					isEnd = true;
				},
				ContentRoot),
		};
		loadSequence.StartSequence();

		// isEnd is set in both branches, so base initialisation still runs after an error.
		while (!isEnd)
		{
			yield return 0;
		}
		yield return base.UIInit();
	}
}
