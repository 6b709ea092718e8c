/*
 * Runs the gym top page. UIInit reads the gym info from ContentRoot.Stack, pairs each tab with its
 * screen, waits for the rival cell resource and then calls GymSetUp. GymSetUp builds a cell for
 * the master and one for each disciple and waiting applicant, and links each cell's gym button to
 * a dialog that leads to a web API call. After a successful call the page either reloads through
 * GymInfoUpdate, which destroys the cells and runs GymSetUp again, or opens another page. An error
 * code above zero goes to SoftError instead. _isMaster decides which buttons appear, the agent
 * button texts and which policy value is shown and passed on.
 */
#region File System / Basic
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
#endregion

#region System
using WeldaNex;
#endregion

#region P31RestKit
#endregion

#region UnityEngine
using UnityEngine;
#endregion

#region Modifier
using System.Linq;
#endregion

using SocialConnector;
using UniRx;

public class UIPageGym_Top : UIPageAppBase
{
	[SerializeField]
	List<UICommonObject_Tab4> _tabList = new List<UICommonObject_Tab4>();
	[SerializeField]
	List<GameObject> _screenList = new List<GameObject>();
	[SerializeField]
	UILabel _gymNameLabel;
	[SerializeField]
	UILabel _gymInfoLabel;
	[SerializeField]
	UIGrid _memberGrid;
	[SerializeField]
	Transform _masterRoot;
	[SerializeField]
	UILabel _memberCountLabel;
	[SerializeField]
	UILabel _idLabel;
	[SerializeField]
	UIButton _btChangeName;
	[SerializeField]
	UIButton _btChangeDetail;
	[SerializeField]
	UIButton _btShare;
	[SerializeField]
	UILabel _labelNewMemberCnt;
    [SerializeField]
    UIButton _agentButtom;
    [SerializeField]
    UILabel _agentButtomLabel; 

	/// <summary>
	/// Used here only as the denominator of the member count text. It is a mutable static, so a
	/// change made anywhere shows up the next time GymSetUp runs.
	/// </summary>
	public static int MAX_MEMBER_COUNT = 10;

	/// <summary>
	/// Holds the cells for disciples and waiting applicants, but not the master cell. GymInfoUpdate
	/// destroys them before it rebuilds.
	/// </summary>
	List<UIObjectRivalCell> _memberCellList = new List<UIObjectRivalCell>();
	/// <summary>
	/// Filled once in UIInit by index, so _tabList[i] maps to _screenList[i].
	/// </summary>
	Dictionary<UICommonObject_Tab4, GameObject> _tabDic = new Dictionary<UICommonObject_Tab4, GameObject>();
	UIObjectRivalCell _masterCell;
	/// <summary>
	/// Comes from the stack in UIInit and is replaced by the server result in GymInfoUpdate.
	/// </summary>
	API_common.gymInfo _gymInfo;
	/// <summary>
	/// Starts false and is set true only for the master in UIInit. It controls whether the share
	/// button is visible.
	/// </summary>
	bool _isShareActive;
	/// <summary>
	/// Set in GymSetUp. Until GymSetUp first runs it reads false.
	/// </summary>
	bool _isMaster;
	Tweener _tweener;
    /// <summary>
    /// Used for a non-master and read from the "AGENT_POLICY" stack entry. _gymAgentPolicy is its
    /// counterpart for the master and comes from _gymInfo.policy or "GYM_POLICY".
    /// </summary>
    int _myAgentPolicy;
    int _gymAgentPolicy;


    /// <summary>
    /// GymDiscipleUpdate sends these as the integer "status" field, so APPROVAL is 1, REJECTION 2
    /// and CANCELLATION 3. This class itself sends only APPROVAL and REJECTION.
    /// </summary>
    public enum UPDATE_TYPE
    {
    	APPROVAL = 1,
    	REJECTION,
    	CANCELLATION,
    }

    /// <summary>
    /// Changes only the label. _gymInfo.name keeps its old value until GymInfoUpdate reloads it.
    /// </summary>
    public void SetNameLabel(string name)
	{
		_gymNameLabel.text = name;
	}

	public void SetInfoLabel(string detail)
	{
		_gymInfoLabel.text = detail;
	}

	override protected IEnumerator UIInit()
    {
		// The panel starts fully transparent, and ShowUI plays the State0 tween afterwards.
		GetComponent<UIPanel>().alpha = 0;
		_tweener = GetComponent<Tweener>();
		// A gymInfo entry must already be on the stack, because every later step reads _gymInfo.
		_gymInfo = ContentRoot.Stack.get<API_common.gymInfo>();

		_idLabel.text = string.Format("[ ジムID : {0} ]", _gymInfo.id);

		// _screenList needs at least as many entries as _tabList, or indexing throws. Two
		// identical tab entries would make Dictionary.Add throw.
		for (int i = 0; i < _tabList.Count; ++i)
		{
			_tabDic.Add(_tabList[i], _screenList[i]);
		}
		// Selects the first tab, which shows its screen and hides the others.
		SetTabList(_tabList[0].gameObject.name);

		SetupNewMemberLabel(_gymInfo.gymNewRequestCount);

		// GymSetUp instantiates this resource, so the loop polls once per frame until loading
		// ends.
		ContentRoot.LoadRequest( "RES_ID_UIOBJECT_RIVALCELL" );
		while( ContentRoot.IsLoadEnd == false ) {
			yield return 0;
		}

		GymSetUp();

		// This must come after GymSetUp, because that is where _isMaster is set.
		if (_isMaster) {
			_isShareActive = true;
		}
		_btShare.gameObject.SetActive(_isShareActive);
        
		yield return 0;
	}

	override protected IEnumerator ShowUI()
    {
	    yield return StartCoroutine( _tweener.PlayAndEndWait( "State0" ) );
	}

	override protected IEnumerator CloseUI() {
	    yield return StartCoroutine( _tweener.PlayAndEndWait( "State99" ) );
	}

	#region GNavi
	override protected void GNaviSetting()
	{
		SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode( AppGNaviStaticParam.DRAW_MODE.GENERAL );
		SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_ScreenMoveTarget( "RES_ID_UISCREENMYPAGE" );
	}
	#endregion

	/// <summary>
	/// Buttons are told apart by GameObject name. Any unknown name whose object has a Tab4
	/// component is treated as a tab switch.
	/// </summary>
	override protected void UIButtonClicked( UIButton btn )
	{
		switch (btn.name)
		{
			case "btInfo":
			{
				UIPageCommon_OkDialog.openDialog(ContentRoot, "ジム", "マスターは門下生に弟子出場用デッキ\nを貸し出すことができます（公式戦・フリーバトル）\n\n門下生が１勝するごとにマスターには\n使用デッキ問わずスター50個が贈られます\n\n※ジムはいつでもやめる事ができます※", false, null, string.Empty);
			}
			break;
			case "btNameChange":
			{
				((SAUIOverFrameManager)ContentRoot).PageOpenOverFrame("RES_ID_UIPAGEGYM_NAMECHANGE", new UIPageGym_NameChange.Sender
				{
					ID = _gymInfo.id,
					Name = _gymNameLabel.text,
					Top = this
				}); 
			}
			break;
			case "btWrite":
			{
				((SAUIOverFrameManager)ContentRoot).PageOpenOverFrame("RES_ID_UIPAGEGYM_INFOSETTING", new UIPageGym_InfoSetting.Sender
				{
					ID = _gymInfo.id,
					Detail = _gymInfoLabel.text,
					Top = this
				});
			}
			break;
			case "btMessage":
			{
				UIPageMessageDialog_MessageView.OpenDialog(ContentRoot, new MessageTargetInfo(MessageTargetCodeDiv.Gym, _gymInfo.id, _gymNameLabel.text));
			}
			break;
			case "btDeck":
			{
				// The deck button sits inside a member cell, so the cell component on its parent
				// tells which user's deck to show.
				GameObject parent = btn.transform.parent.gameObject;
				UIObjectRivalCell rivalCell = parent.GetComponent<UIObjectRivalCell>();
				
				ContentRoot.PageOpen( "RES_ID_UIPageRival_OtherUserDeckViewer", new UIPageRival_OtherUserDeckViewer.Sender(){
					UserName = rivalCell.UserInfo.UserName,
					TargetUserID = rivalCell.UserInfo.UserID,
					IsMascot = false
				});
			}
			break;
			case "btShare":
			{
				// The shared text includes the gym ID, and the official site URL is passed as a
				// separate argument.
				SocialConnector.SocialConnector.Share(
					string.Format("今なら【私のデッキ】使える！\nジムID「 {0}」で待ってます！\n\n#ライバルアリーナ #ジムメンバー募集", _gymInfo.id), URL_LIST.GetURL(URL_DEF.OFFICIAL_SITE), string.Empty);
			}
			break;
			case "btMasterDeck":
			{
				ContentRoot.PageOpen( "RES_ID_UIPageRival_OtherUserDeckViewer", new UIPageRival_OtherUserDeckViewer.Sender(){
					UserName = _masterCell.UserInfo.UserName,
					TargetUserID = _masterCell.UserInfo.UserID,
					IsMascot = true
				});
			}
            break;
            // The master gets the MASTER dialog with the gym policy, and a disciple gets DISCIPLE
            // with their own policy.
            case "btAgent":
            {
                ((SAUIOverFrameManager)ContentRoot).PageOpenOverFrame("RES_ID_UIPAGEGYM_AUTOMATCHINGDIALOG", new UIPageGym_AutoMatchingDialog.Sender()
                {
                    Type = _isMaster ? UIPageGym_AutoMatchingDialog.TYPE.MASTER : UIPageGym_AutoMatchingDialog.TYPE.DISCIPLE,
                    GymID = _gymInfo.id,
                    Div = _isMaster ? _gymAgentPolicy : _myAgentPolicy
                });
            }
            break;
            default:
			{
				UICommonObject_Tab4 tab = btn.GetComponent<UICommonObject_Tab4>();
				if (tab != null)
				{
					SAAudioManager.Play("RES_ID_SE_UI_Button_Selecting");
					SetTabList(btn.name);
				}
			}
			break;
		}
	}

	/// <summary>
	/// The tab whose name matches gets ChangeStatus(false) and its screen shown. Every other tab
	/// gets ChangeStatus(true) and its screen hidden. If no name matches, all screens end up
	/// hidden.
	/// </summary>
	void SetTabList(string name)
	{
		foreach (var tab in _tabList)
		{
			if (tab.gameObject.name == name)
			{
				_tabDic[tab].gameObject.SetActive(true);
				tab.ChangeStatus(false);
			}
			else
			{
				_tabDic[tab].gameObject.SetActive(false);
				tab.ChangeStatus(true);
			}
		}
	}

	void GymSetUp()
	{
		_gymNameLabel.text = _gymInfo.name;
		_gymInfoLabel.text = _gymInfo.detail;
        // This resets the agent button to OFF before _isMaster is recomputed, so on the first run
        // the texts use false. The call near the end of GymSetUp sets the real state and texts.
        GymAgentButton((int)API_common.AGENT_POLICY.OFF);
		// int.Parse throws if AccountManager.UserID is not numeric. The same parse is used again
		// for each member below.
		_isMaster = _gymInfo.masterInfo.USER_ID == int.Parse(AccountManager.UserID);

		_btChangeName.gameObject.SetActive(_isMaster);
		_btChangeDetail.gameObject.SetActive(_isMaster);

		GameObject cellObject = SACustomBehaviour.CreateWork(ContentRoot.GetResource<GameObject>("RES_ID_UIOBJECT_RIVALCELL"), _masterRoot);
		_masterCell = cellObject.GetComponent<UIObjectRivalCell>();
		_masterCell.UserInfo = RivalInfoMapper.ToRivalGymInfo(_gymInfo.masterInfo);
		// The dissolve button appears only for the master, and confirming it calls GymDelete.
		_masterCell.SetGymButton(_isMaster, "解 散");

		_masterCell.OnClickGymButtonObservable.Subscribe((userInfo) =>
		{
			Action<bool> pAction = (isYes) => 
			{
				if(isYes)
				{
					GymDelete();
				}
			};
			UIPageCommon_YesNoDialog.openDialog(ContentRoot,"本当に解散しますか？","門下生がいる場合、強制的に解除されます。\n（通知は行われません）",string.Empty,pAction);
		});

		SetMessageButton(_masterCell);

		// Approved disciples come first, followed by waiting applicants. Both get cells in that
		// order.
		var memberInfoList = new List<API_common.userInfo>(_gymInfo.discipleInfo);
		memberInfoList.AddRange(_gymInfo.waitingDiscipleInfo);

		_memberCellList = new List<UIObjectRivalCell>();
		foreach (var info in memberInfoList)
		{
			cellObject = SACustomBehaviour.CreateWork(ContentRoot.GetResource<GameObject>("RES_ID_UIOBJECT_RIVALCELL"), _memberGrid.transform);
			UIObjectRivalCell cell = cellObject.GetComponent<UIObjectRivalCell>();
			_memberCellList.Add(cell);

			cell.UserInfo = RivalInfoMapper.ToRivalGymInfo(info);
			SetMessageButton(cell);

			if (_isMaster)
			{
				// The cell is for an approved disciple when its info object is not in the waiting
				// list, which is true here because info came from one of the two source lists.
				if (!_gymInfo.waitingDiscipleInfo.Contains(info))
				{
					cell.SetGymButton(true, "解 除");
					cell.OnClickGymButtonObservable.Subscribe((userInfo) =>
					{
						Action<bool> pAction = (isYes) => 
						{
							if(isYes)
							{
								// Passing true only changes the success message to the "made to
								// leave" wording.
								GymDiscipleLeave(cell.UserInfo.UserID, true);
							}
						};
						UIPageCommon_YesNoDialog.openDialog(ContentRoot,"確認","本当に門下生を解除しますか？",string.Empty,pAction);
					});
				}
				else
				{
					cell.SetGymButton(true, "入門判定", true);
					cell.OnClickGymButtonObservable.Subscribe((userInfo) =>
					{
						// Yes sends APPROVAL. Any other answer from the three-option dialog sends
						// REJECTION.
						Action<bool> pAction = (isYes) =>
						{
							if(isYes)
							{
								GymDiscipleUpdate(info.USER_ID, UPDATE_TYPE.APPROVAL);
							}
							else
							{
								GymDiscipleUpdate(info.USER_ID, UPDATE_TYPE.REJECTION);
							}
						};
						UIPageCommon_3OptionsDialog.openDialog
						(ContentRoot,"門下生として承認しますか？","あなたの弟子出場用デッキを貸し出せます。\nまた門下生が公式戦で１勝するごとに\n50スターがマスターにも入ります。\n\n※門下生はいつでも解除することができます※\n",
						string.Empty,pAction,"はい","却 下","");
					});
				}
			}
			else
			{
				// For a non-master, only their own cell gets a leave button. Confirming it calls
				// GymDiscipleLeave with isMaster false.
				if (info.USER_ID == int.Parse(AccountManager.UserID))
				{
					cell.SetGymButton(true, "脱 退");
					cell.OnClickGymButtonObservable.Subscribe((userInfo) =>
					{
						Action<bool> pAction = (isYes) =>
						{
							if(isYes)
							{
								GymDiscipleLeave(cell.UserInfo.UserID);
							}
						};
						UIPageCommon_YesNoDialog.openDialog(ContentRoot,"確認","ジムを脱退しますか？",string.Empty,pAction);

					});
				}
				else
				{
					if (!_gymInfo.waitingDiscipleInfo.Contains(info))
					{
						cell.SetGymButton(false);
					}
					else
					{
						cell.SetGymButton(true, "入門判定", false, true);
					}
				}
			}
            cell.SetAgentPolicy();
		}
		// The grid lays out the newly added cells when it next updates.
		_memberGrid.repositionNow = true;
        
        // Only approved disciples count toward the total, so with 3 disciples and 2 applicants the
        // label reads 3/10.
        _memberCountLabel.text = string.Format("門下生 {0}/{1}", _gymInfo.discipleInfo.Count, MAX_MEMBER_COUNT);

        if (_isMaster)
        {
            _gymAgentPolicy = _gymInfo.policy;                   
            GymAgentButton(_gymAgentPolicy);
        }
        else
        {
             // Unboxing throws if the "AGENT_POLICY" entry is missing. OnResumeStart checks for
             // null, but this line does not.
             _myAgentPolicy = (int)ContentRoot.Stack.get("AGENT_POLICY");                     
             GymAgentButton(_myAgentPolicy);
        }

        updateButtonDelegate();
    }

	/// <summary>
	/// Opens a message view only while ContentRoot is idle. A mascot target uses MascotID, and any
	/// other target uses UserID.
	/// </summary>
	public void SetMessageButton(UIObjectRivalCell cell)
	{
		cell.OnClickBBSButtonObservable.Subscribe(userInfo =>
		{
			if(ContentRoot.IsStateIdle)
			{
				UIPageMessageDialog_MessageView.OpenDialog(ContentRoot, new MessageTargetInfo(userInfo.IsMascot ? MessageTargetCodeDiv.Mascot : MessageTargetCodeDiv.User, userInfo.IsMascot ? userInfo.MascotID : userInfo.UserID, userInfo.UserName));
			}	
		});
	}

	/// <summary>
	/// Requests the gym detail for the current user. On success it replaces _gymInfo, updates the
	/// new-request badge and rebuilds every cell through GymSetUp.
	/// </summary>
	public void GymInfoUpdate()
	{
		//API通信リクエスト作成
		LoadSequenceHandler handler = new LoadSequenceHandler( ContentRoot
			, new WebAPICallHandler<API_gym_getDetail.result>(
			new Dictionary<string, string>(){ {"user_id", int.Parse(AccountManager.UserID).ToString()} },
			//成功処理
			(result) => {
				
				//エラー処理
				if(result.ErrorInfo.errorCode > 0) {
					// On a server error the page is not rebuilt, and SoftError sends the user to
					// my page.
					SoftError(result.ErrorInfo);
					return ;
				}

				_gymInfo = result.gymInfo;
                _gymAgentPolicy = _gymInfo.policy;
                SetupNewMemberLabel(_gymInfo.gymNewRequestCount);

				// Unity's Destroy takes effect at the end of the frame, so the new cells that
				// GymSetUp creates in the same frame briefly exist alongside the old ones.
				_memberCellList.ForEach(a => Destroy(a.gameObject));
				Destroy(_masterCell.gameObject);

				GymSetUp();
		}, ContentRoot)
		);
		handler.StartSequence();
	}

	/// <summary>
	/// After the error dialog is closed, the screen change waits until ContentRoot is idle and this
	/// page is current.
	/// </summary>
	void SoftError(API_common.errorInfo errorInfo)
	{
		Action pAction = () => {
			//ソフトエラー
			SAUtility.waitConditionsComplete(() => { return ( ContentRoot.IsStateIdle && ContentRoot.IsCurrent( this ) ); }, () => {
				SAUISystemManager.setScreenChange("RES_ID_UISCREENMYPAGE");
			});
		};
		UIPageCommon_OkDialog.openDialog( ContentRoot, errorInfo.errorTitle, errorInfo.errorMessage, false, pAction );
	}

	void SetupNewMemberLabel(int count)
	{
		// The badge is hidden for zero or negative counts, but its text is set either way.
		_labelNewMemberCnt.cachedGameObject.SetActive(count > 0);
		_labelNewMemberCnt.text = count.ToString();
	}

	/// <summary>
	/// Dissolves the gym by ID. On success a dialog is shown, and once it is acknowledged and the
	/// page is idle and current, the unassigned gym page opens.
	/// </summary>
	void GymDelete()
	{
		LoadSequenceHandler handler = new LoadSequenceHandler( ContentRoot
		                                                      , new WebAPICallHandler<API_gym_delete.result>(
			new Dictionary<string, string>(){ {"gym_id", _gymInfo.id.ToString()} },
			//成功処理
			(result) => {
				//エラー処理
				if(result.ErrorInfo.errorCode > 0) {
					SoftError(result.ErrorInfo);
					return ;
				}
				Action pAction = () =>
				{
					SAUtility.waitConditionsComplete(() => { return ( ContentRoot.IsStateIdle && ContentRoot.IsCurrent( this ) ); }, () => {
						 ContentRoot.PageOpen("RES_ID_UIPAGEGYM_UNASSIGNED");
					});
				};
				UIPageCommon_OkDialog.openDialog(ContentRoot,"確認","ジムを解散しました",false,pAction);

		}, ContentRoot)
		);
		handler.StartSequence();
	}

	void GymDiscipleUpdate(int userID, UPDATE_TYPE type)
	{
		LoadSequenceHandler handler = new LoadSequenceHandler( ContentRoot
		                                                      , new WebAPICallHandler<API_gym_discipleUpdate.result>(
			new Dictionary<string, string>(){ {"gym_id", _gymInfo.id.ToString()}, {"user_id", userID.ToString()}, {"status", ((int)type).ToString()} },
			//成功処理
			(result) => {
				//エラー処理
				if(result.ErrorInfo.errorCode > 0) {
					SoftError(result.ErrorInfo);
					return ;
				}
				var msg = string.Empty;
				// For CANCELLATION no case matches and the dialog body stays empty.
				switch (type)
				{
					case UPDATE_TYPE.APPROVAL:
					msg = "入門を許可しました";
					break;
					case UPDATE_TYPE.REJECTION:
					msg = "入門希望を却下しました";
					break;
				}
				Action pAction = () =>
				{
					SAUtility.waitConditionsComplete(() => { return ( ContentRoot.IsStateIdle && ContentRoot.IsCurrent( this ) ); }, () => {
						// Reloads so that an approved applicant moves into the disciple list and a
						// rejected one disappears.
						GymInfoUpdate();
					});
				};
				UIPageCommon_OkDialog.openDialog(ContentRoot,"確認", msg,false, pAction);

		}, ContentRoot)
		);
		handler.StartSequence();
	}

	/// <summary>
	/// The isMaster parameter only selects the message. Where the page goes next depends on the
	/// field _isMaster: a master reloads, and a disciple who left goes to the unassigned page.
	/// </summary>
	void GymDiscipleLeave(int userID, bool isMaster = false)
	{
		LoadSequenceHandler handler = new LoadSequenceHandler( ContentRoot
		                                                      , new WebAPICallHandler<API_gym_discipleLeave.result>(
			new Dictionary<string, string>(){ {"user_id", userID.ToString()} },
			//成功処理
			(result) => {
				//エラー処理
				if(result.ErrorInfo.errorCode > 0) {
					SoftError(result.ErrorInfo);
					return ;
				}
				Action pAction = () =>
				{
					SAUtility.waitConditionsComplete(() => { return ( ContentRoot.IsStateIdle && ContentRoot.IsCurrent( this ) ); }, () => {
						if (_isMaster)
						{
							GymInfoUpdate();
						}
						else
						{
							ContentRoot.PageOpen("RES_ID_UIPAGEGYM_UNASSIGNED");
						}
						
					});
				};
				UIPageCommon_OkDialog.openDialog(ContentRoot,"確認", isMaster ? "ジムを脱退させました" : "ジムを脱退しました", false, pAction);

		}, ContentRoot)
		);
		handler.StartSequence();

    }

    /// <summary>
    /// Only the OFF value gets the OFF sprite and text with no gradient. Every other value is shown
    /// as ON.
    /// </summary>
    void GymAgentButton(int div)
    {
        _agentButtom.normalSprite = div == (int)API_common.AGENT_POLICY.OFF ? "CommonUI_btn_04" : "CommonUI_btn_03";

        var offMsg = _isMaster ? "おまかせ\nOFF" : "エージェント\nOFF";
        var onMsg = _isMaster ? "おまかせ\nON" : "エージェント\nON";
        _agentButtomLabel.text = div == (int)API_common.AGENT_POLICY.OFF ? offMsg : onMsg;
        _agentButtomLabel.applyGradient = !(div == (int)API_common.AGENT_POLICY.OFF);
    }

    /// <summary>
    /// When the page resumes, it updates the policy from the stack key that matches the user's
    /// role. A missing entry keeps the current value and leaves the button as it is.
    /// </summary>
    protected override void OnResumeStart()
    {
        if (_isMaster)
        {
            var policy = ContentRoot.Stack.get("GYM_POLICY");
            if (policy != null)
            {
                _gymAgentPolicy = (int)policy;
                GymAgentButton(_gymAgentPolicy);
            }
        }
        else
        {
            var policy = ContentRoot.Stack.get("AGENT_POLICY");
            if (policy != null)
            {
                _myAgentPolicy = (int)policy;
                GymAgentButton(_myAgentPolicy);
            }
        }

        base.OnResumeStart();
    }
}
