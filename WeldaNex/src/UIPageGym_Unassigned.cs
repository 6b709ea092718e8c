/*
 * Drives the gym page for a user who belongs to no gym. From here the user can found a gym with a
 * typed name, look one up by ID, send or withdraw a join request, open the agent dialog, or view
 * the gym master's deck. UIInit reads the waiting-gym list and the agent policy from the stack. If
 * a request is pending, it goes straight to the search view in the cancellation state. Each server
 * call runs through a LoadSequenceHandler, and follow-up page changes wait until ContentRoot is
 * idle and this page is current. _currentStatus, set only by SetApplicationButton, decides what
 * the application button does.
 */
using UnityEngine;
using System.Collections;
using WeldaNex;
using System;
using UniRx;

public class UIPageGym_Unassigned : UIPageAppBase
{
	[SerializeField] private UILabel _gymName;
	[SerializeField] private Transform _topRoot;
	[SerializeField] private Transform _searchRoot;
	[SerializeField] private Transform _gymMasterRoot = null;
	[SerializeField] private UIInput _nameInput;
	[SerializeField] private UILabel _gymNameLabel;
	[SerializeField] private UIInput _idInput;
	[SerializeField] private UILabel _gymIdLabel;
	[SerializeField] private UIButton _btnApplication;
	[SerializeField] private UILabel _labelApplication = null;
	[SerializeField] private UILabel _labelDetail;
	[SerializeField] private UILabel gymInfoLabel = null;
	[SerializeField] private UIButton _agentButtom;
	[SerializeField] private UILabel _agentButtomLabel;

	private Tweener _tweener;
	/// <summary>
	/// Starts at NONE, which the application button handles by doing nothing.
	/// </summary>
	private STATUS_TYPE _currentStatus = STATUS_TYPE.NONE;
	/// <summary>
	/// Created the first time a gym is shown, then reused for later searches.
	/// </summary>
	private UIObjectRivalCell _cell = null;

	/// <summary>
	/// Mirrors the name input through OnChange; the create request sends this value.
	/// </summary>
	private string _inputNameText = string.Empty;
	private API_common.gymInfo _searchGymInfo = null;
	private System.Collections.Generic.List<API_common.gymInfo> _waitingGymInfo = null;
	/// <summary>
	/// ID of the gym with the pending request; the withdraw request sends it.
	/// </summary>
	private int _applicationID = 0;

	/// <summary>
	/// Agent policy read as an int from the stack key AGENT_POLICY.
	/// </summary>
	private int _agentPolicy = 0;

	enum STATUS_TYPE
	{
		NONE,
		/// <summary>
		/// 申請可
		/// </summary>
		POSSIBLE,
		/// <summary>
		/// 申請不可(枠一杯)
		/// </summary>
		IMPOSSIBLE,
		/// <summary>
		/// 申請取り下げ
		/// </summary>
		CANCELLATION,
	}

	protected override IEnumerator UIInit()
	{
		GetComponent<UIPanel>().alpha = 0f;

		_tweener = GetComponent<Tweener>();
		EventDelegate.Add(_nameInput.onChange, OnChange);

		// The gym list is fetched by type and the policy by key; the unboxing cast to int throws
		// if the stored value is missing or not an int.
		_waitingGymInfo = ContentRoot.Stack.get<System.Collections.Generic.List<API_common.gymInfo>>();
		_agentPolicy = (int)ContentRoot.Stack.get("AGENT_POLICY");
		GymAgentButton(_agentPolicy);

		// The rival cell prefab must finish loading before a cell can be created from it.
		ContentRoot.LoadRequest("RES_ID_UIOBJECT_RIVALCELL");

		while (!ContentRoot.IsLoadEnd) yield return 0;

		_gymName.text = "未所属";
		// Only the first entry of the waiting list is shown. A null or empty list keeps the
		// name-input view and the unaffiliated label.
		if (_waitingGymInfo != null && _waitingGymInfo.Count > 0)
		{
			_topRoot.gameObject.SetActive(false);
			_searchRoot.gameObject.SetActive(true);
			_gymName.text = _waitingGymInfo[0].name;
			_applicationID = _waitingGymInfo[0].id;
			gymInfoLabel.text = _waitingGymInfo[0].detail;
			if (_cell == null)
			{
				var gm = SACustomBehaviour.CreateWork(ContentRoot.GetResource<GameObject>("RES_ID_UIOBJECT_RIVALCELL"), _gymMasterRoot);
				_cell = gm.GetComponent<UIObjectRivalCell>();
			}
			_cell.UserInfo = RivalInfoMapper.ToRivalGymInfo(_waitingGymInfo[0].masterInfo);
			_cell.SetGymButton(false, string.Empty, true);
			_gymName.name = _waitingGymInfo[0].name;

			// A pending request means the button must withdraw it, so the state becomes
			// CANCELLATION before the button delegates are refreshed.
			SetApplicationButton(STATUS_TYPE.CANCELLATION);
			updateButtonDelegate();
		}
		yield return 0;
	}

	protected override void GNaviSetting()
	{
		SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.GENERAL);
		SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_ScreenMoveTarget("RES_ID_UISCREENMYPAGE");
	}

	protected override void UIButtonClicked(UIButton btn)
	{
		LoadSequenceHandler loadSequence = null;
		switch (btn.name)
		{
			case "btEstablishment":
				// The name check reports through a callback. Only NONE sends the create request;
				// each of the three error results shows a dialog, and any other result does
				// nothing.
				StringManager.checkNameString(_inputNameText, (StringManager.CHECK_RESULT result, string name) =>
				{
					switch (result)
					{
						case StringManager.CHECK_RESULT.NONE:
							loadSequence = new LoadSequenceHandler(ContentRoot)
							{
								new WebAPICallHandler<API_gym_create.result>(
									new System.Collections.Generic.Dictionary<string, string>(){ { "name", _inputNameText } },
									(createResult) =>
									{
										// A positive errorCode counts as failure; after the error
										// dialog closes, the app returns to My Page.
										if (0 < createResult.ErrorInfo.errorCode)
										{
											UIPageCommon_OkDialog.openDialog(
												ContentRoot,
												createResult.ErrorInfo.errorTitle,
												createResult.ErrorInfo.errorMessage,
												false,
												() =>
												{
													SAUtility.waitConditionsComplete(
														() => ContentRoot.IsStateIdle && ContentRoot.IsCurrent(this),
														() =>
														{
															SAUISystemManager.setScreenChange("RES_ID_UISCREENMYPAGE");
														});
												});
										}
										else
										{
											UIPageCommon_OkDialog.openDialog(
												ContentRoot, "ジム", "ジムを立ち上げました！\nさっそく門下生を集めましょう！", false,
												() =>
												{
													SAUtility.waitConditionsComplete(
														() => ContentRoot.IsStateIdle && ContentRoot.IsCurrent(this),
														() =>
														{
															// The created gym goes onto the stack before the gym
															// top page is opened.
															ContentRoot.Stack.set(createResult.gymInfo);
															ContentRoot.PageOpen("RES_ID_UIPageGym_Top");
														});
												});
										}
									},
									ContentRoot),
							};
							loadSequence.StartSequence();
							break;
						case StringManager.CHECK_RESULT.CONTAIN_NGWORD_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "エラー", "入力された文字列は使用できません", false);
							break;
						case StringManager.CHECK_RESULT.NO_INPUT_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "エラー", "文字を入力して下さい", false);
							break;
						case StringManager.CHECK_RESULT.WHITE_SPACE_ERROR:
							UIPageCommon_OkDialog.openDialog(ContentRoot, "エラー", "スペース以外の文字を入力して下さい", false);
							break;
					}
				});
				break;
			case "btSearch":
				GymSearch();
				break;
			case "btInfo":
				UIPageCommon_OkDialog.openDialog(ContentRoot, "ジム", "マスターは門下生に弟子出場用デッキ\nを貸し出すことができます（公式戦・フリーバトル）\n\n門下生が１勝するごとにマスターには\n使用デッキ問わずスター50個が贈られます\n\n※ジムはいつでもやめる事ができます※", false);
				break;
			case "btApplication":
				// The button's action depends on _currentStatus: request to join the searched gym,
				// do nothing when it is full, or withdraw the pending request.
				switch (_currentStatus)
				{
					case STATUS_TYPE.POSSIBLE:
						GymApplication(_searchGymInfo.id);
						break;
					case STATUS_TYPE.IMPOSSIBLE:
						break;
					case STATUS_TYPE.CANCELLATION:
						GymDescipleUpdate(_applicationID);
						break;
				}
				break;
			case "btAgent":
				// The dialog gets the current policy and the DISCIPLE type. OnResumeStart reads
				// AGENT_POLICY again when this page resumes, so a new value stored under that key
				// is shown on return.
				UIPageGym_AutoMatchingDialog.Sender data = new UIPageGym_AutoMatchingDialog.Sender();
				data.Div = _agentPolicy;
				data.Type = UIPageGym_AutoMatchingDialog.TYPE.DISCIPLE;
				((SAUIOverFrameManager)ContentRoot).PageOpenOverFrame("RES_ID_UIPAGEGYM_AUTOMATCHINGDIALOG", data);
				break;
			case "btDeck":
				// A deck button sits under a rival cell, so the cell is found on the button's
				// parent, and the deck viewer opens for that cell's user.
				GameObject objectWork = btn.transform.parent.gameObject;
				UIObjectRivalCell cellWork = objectWork.GetComponent<UIObjectRivalCell>();
				UIPageRival_OtherUserDeckViewer.Sender deckdata = new UIPageRival_OtherUserDeckViewer.Sender();
				deckdata.UserName = cellWork.UserInfo.UserName;
				deckdata.TargetUserID = cellWork.UserInfo.UserID;
				deckdata.IsMascot = false;
				ContentRoot.PageOpen("RES_ID_UIPageRival_OtherUserDeckViewer", deckdata, true);
				break;
		}
	}

	protected override IEnumerator ShowUI()
	{
		yield return StartCoroutine(_tweener.PlayAndEndWait("State0"));
	}

	protected override IEnumerator CloseUI()
	{
		yield return StartCoroutine(_tweener.PlayAndEndWait("State99"));
	}

	public void OnChange()
	{
		// UIInput.current is the input that raised the change event.
		_inputNameText = UIInput.current.value;
	}

	private void GymSearch()
	{
		var loadSequence = new LoadSequenceHandler(ContentRoot)
		{
			new WebAPICallHandler<API_gym_search.result>(
				new System.Collections.Generic.Dictionary<string, string>(){ { "gym_id", _idInput.value.ToString() } },
				(result) =>
				{
					// A failed search sends the user back to My Page once the error dialog closes,
					// while a failed request or withdrawal stays on this page.
					if (0 < result.ErrorInfo.errorCode)
					{
						UIPageCommon_OkDialog.openDialog(
							ContentRoot,
							result.ErrorInfo.errorTitle,
							result.ErrorInfo.errorMessage,
							false,
							() =>
							{
								SAUtility.waitConditionsComplete(
									() => ContentRoot.IsStateIdle && ContentRoot.IsCurrent(this),
									() =>
									{
										SAUISystemManager.setScreenChange("RES_ID_UISCREENMYPAGE");
									});
							});
					}
					else
					{
						_searchGymInfo = result.gymInfo;
						// A successful response with a gym ID of zero or less means no gym was
						// found.
						if (0 < _searchGymInfo.id)
						{
							_topRoot.gameObject.SetActive(false);
							_searchRoot.gameObject.SetActive(true);
							gymInfoLabel.text = result.gymInfo.detail;
							if (_cell == null)
							{
								var gm = SACustomBehaviour.CreateWork(ContentRoot.GetResource<GameObject>("RES_ID_UIOBJECT_RIVALCELL"), _gymMasterRoot);
								_cell = gm.GetComponent<UIObjectRivalCell>();
							}
							_cell.UserInfo = RivalInfoMapper.ToRivalGymInfo(_searchGymInfo.masterInfo);
							_cell.SetGymButton(false, string.Empty, true);
							_gymName.text = _searchGymInfo.name;
							// Members and pending applicants both count toward the limit. For
							// example, if MAX_MEMBER_COUNT were 10, 6 members and 3 pending gives
							// 9 and allows a request, while 7 and 3 gives 10 and marks the gym
							// full.
							if (_searchGymInfo.discipleInfo.Count + _searchGymInfo.waitingDiscipleInfo.Count < UIPageGym_Top.MAX_MEMBER_COUNT)
							{
								SetApplicationButton(STATUS_TYPE.POSSIBLE);
							}
							else
							{
								SetApplicationButton(STATUS_TYPE.IMPOSSIBLE);
							}
							// Each successful search subscribes to the reused cell's BBS button. A
							// click opens the message dialog only while ContentRoot is idle,
							// addressed to the mascot ID for a mascot and to the user ID
							// otherwise.
							_cell.OnClickBBSButtonObservable.Subscribe(userInfo =>
								{
									if (ContentRoot.IsStateIdle)
									{
										UIPageMessageDialog_MessageView.OpenDialog(
											ContentRoot,
											new MessageTargetInfo(userInfo.IsMascot ? MessageTargetCodeDiv.Mascot : MessageTargetCodeDiv.User,
												userInfo.IsMascot ? userInfo.MascotID : userInfo.UserID,
												userInfo.UserName));
									}
								});
						}
						else
						{
							UIPageCommon_OkDialog.openDialog(ContentRoot, "確認", "指定したジムが見つかりませんでした", false);
						}

						// Runs after both the found and the not-found branches.
						updateButtonDelegate();
					}
				},
				ContentRoot),
		};
		loadSequence.StartSequence();
	}

	private void GymApplication(int gymID)
	{
		var loadSequence = new LoadSequenceHandler(ContentRoot)
		{
			new WebAPICallHandler<API_gym_request.result>(
				new System.Collections.Generic.Dictionary<string, string>(){ { "gym_id", gymID.ToString() } },
				(result) =>
				{
					if (0 < result.ErrorInfo.errorCode)
					{
						UIPageCommon_OkDialog.openDialog(
							ContentRoot,
							result.ErrorInfo.errorTitle,
							result.ErrorInfo.errorMessage,
							false);
					}
					else
					{
						// On success the state change waits until the page is idle and current,
						// and the button switches to CANCELLATION only when the confirmation
						// dialog is closed.
						SAUtility.waitConditionsComplete(
							() => ContentRoot.IsStateIdle && ContentRoot.IsCurrent(this),
							() =>
							{
								// Stored now so that a later withdrawal sends this gym's ID.
								_applicationID = gymID;
								System.Action changeLabel = () => SetApplicationButton(STATUS_TYPE.CANCELLATION);
								UIPageCommon_OkDialog.openDialog(ContentRoot, "確認", "入門希望を出しました", false, changeLabel);
							});
					}
				},
				ContentRoot),
		};
		loadSequence.StartSequence();
	}

	/// <summary>
	/// Sends a cancellation status for the current user on the given club. On an error code the
	/// server's message is shown and the application stays pending.
	/// </summary>
	private void GymDescipleUpdate(int gymID)
	{
		// The user ID is parsed to int and back to a string, so a non-numeric
		// AccountManager.UserID throws before the request is made.
		var loadSequence = new LoadSequenceHandler(ContentRoot)
		{
			new WebAPICallHandler<API_gym_discipleUpdate.result>(
				new System.Collections.Generic.Dictionary<string, string>(){ { "gym_id", gymID.ToString() }, { "user_id", int.Parse(AccountManager.UserID).ToString() }, { "status", ((int)API_gym_discipleUpdate.STATUS.CANCELLATION).ToString() }},
			(result) =>
			{
				if (0 < result.ErrorInfo.errorCode)
				{
					UIPageCommon_OkDialog.openDialog(ContentRoot, result.ErrorInfo.errorTitle, result.ErrorInfo.errorMessage, false);
					return;
				}
				SAUtility.waitConditionsComplete(
					() => ContentRoot.IsStateIdle && ContentRoot.IsCurrent(this),
					() =>
					{
						// Closing the dialog returns the view to the unaffiliated name-input
						// state, and _currentStatus stays CANCELLATION until another search sets
						// it.
						System.Action close = new System.Action(() => { _gymName.text = "未所属"; _topRoot.gameObject.SetActive(true); _searchRoot.gameObject.SetActive(false); });
						UIPageCommon_OkDialog.openDialog(ContentRoot, "確認", "入門希望を取り下げました", false, close);
					});
			},
			ContentRoot),
		};
		loadSequence.StartSequence();
	}

	private void SetApplicationButton(STATUS_TYPE type)
	{
		 // Sets the button's enabled state, label and detail text for the given state, then
		 // records the state; NONE changes no widgets but is still recorded.
		 switch(type)
		{
			case STATUS_TYPE.POSSIBLE:
				_btnApplication.isEnabled = true;
				_labelApplication.text = "入門希望を出す";
				_labelDetail.text = "入門希望を出して承認されると門下生入りできます\n72時間以内に承認されないと自動的に希望を取り下げます\n※入門希望やジム所属はいつでも解除できます※\n";
				break;
			case STATUS_TYPE.IMPOSSIBLE:
				_btnApplication.isEnabled = false;
				_labelApplication.text = "入門希望を出す";
				_labelDetail.text = "このジムの入門枠は一杯です";
				break;
			case STATUS_TYPE.CANCELLATION:
				_btnApplication.isEnabled = true;
				_labelApplication.text = "取り下げる";
				_labelDetail.text = "現在入門希望を出しています\n72時間以内に承認されないと自動的に希望を取り下げます";
				break;
		}

		_currentStatus = type;
	}

	private void GymAgentButton(int div)
	{
		// Any policy other than OFF is shown as ON, with the other sprite and a gradient label.
		_agentButtom.normalSprite = (div == (int)API_common.AGENT_POLICY.OFF) ? "CommonUI_btn_04" : "CommonUI_btn_03";
		_agentButtomLabel.text = (div == (int)API_common.AGENT_POLICY.OFF) ? "エージェント\nOFF" : "エージェント\nON";
		_agentButtomLabel.applyGradient = (div == (int)API_common.AGENT_POLICY.OFF) ? false : true;
	}

	protected override void OnResumeStart()
	{
		// Same read as in UIInit, so the agent button is redrawn each time this page resumes.
		_agentPolicy = (int)ContentRoot.Stack.get("AGENT_POLICY");
		GymAgentButton(_agentPolicy);
	}
}
