/*
 * Top page of free battle: loads the free battle settings, shows the nearby-battle reward and
 * routes to password, random, deshi or nearby matching. UIInit runs the getFreeBattleInfo load
 * sequence, which fills the fields read later, then loads the reward icon. InitBehaviour sets
 * _isLoaded, which gates every button, and binds the deck-type marks. Nearby matching opens
 * character select directly; the password callback, random and deshi go through setArenaMatching,
 * which saves PvP battle data and calls endGame first. _nextIsNearOrRivalMatching limits the
 * HideUI and ResumeUI tweens to the nearby path.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;
using static WeldaNex.SAResourceManager;
using UniRx;

public class UIPageFreeBattle_Top : UIPageAppBase
{
    /// <summary>
    /// デッキタイプ
    /// </summary>
    public enum DeckType
    {
        /// <summary>
        /// プロビジョンデッキ
        /// </summary>
        ProvisionDeck,

        /// <summary>
        ///  カスタムデッキ
        /// </summary>
        CustomDeck,
    }

    /// <summary>
    /// setArenaMatching uses this event code when the battle is not a deshi battle and
    /// EVENT_CODE_DESHI_BATTLE otherwise.
    /// </summary>
    private const int EVENT_CODE_FREE_BATTLE = 4001; // フリーバトル
    private const int EVENT_CODE_DESHI_BATTLE = 4002; // フリーバトル：弟子戦

    [SerializeField]
    private Tweener _tweener;

    /// <summary>
    /// The free battle fields below are set from the getFreeBattleInfo response in UIInit and
    /// passed on to character select.
    /// </summary>
    private int _freeBattleArenaCode = 0;
    private API_pvp_getFreeBattleInfo.areaInfo _areaInfo;
    private int _freeBattleMapCode = 0;
    private int _waitTime = 0;
    private int _dispWaitTime = 0;
    /// <summary>
    /// Set in InitBehaviour once loading is done; until then button clicks are ignored and ResumeUI
    /// and HideUI do nothing.
    /// </summary>
    private bool _isLoaded = false;
    /// <summary>
    /// True from the nearby-matching click until ResumeUI has played State99.
    /// </summary>
    private bool _nextIsNearOrRivalMatching = false;
    /// <summary>
    /// Passed to the password page, which uses it to check and describe the allowed characters.
    /// </summary>
    private string _passwordRegex = string.Empty;
    private string _passwordRegexText = string.Empty;
    private string _inviteTextTemplate = string.Empty;

    [SerializeField]
    private GameObject _provisionDeckToggleMark;
    [SerializeField]
    private GameObject _customDeckToggleMark;

    /// <summary>
    /// デッキタイプ
    /// </summary>
    private ReactiveProperty<DeckType> _deckTypeProperty = new ReactiveProperty<DeckType>(DeckType.CustomDeck);

    /// <summary>
    /// Resolved from ARENA_FILE_PATH; setArenaMatching strips _BATTLE from it.
    /// </summary>
    private string _arenaBGFilepath = string.Empty;

    [SerializeField]
    private UISprite _getItemSprite;

    [SerializeField]
    private UILabel _getItemCountLabel;

    [SerializeField]
    private UILabel _battleCountLabel;

    [SerializeField]
    private UIButton _recButton;

    /// <summary>
    /// 録画設定情報
    /// </summary>
    [SerializeField]
    private UICommonObject_RecSettingInfo _recSettingInfo;

    /// <summary>
    /// The whole getFreeBattleInfo response, kept for the reward fields read after the load
    /// sequence and for the item code used in nearby matching.
    /// </summary>
    private API_pvp_getFreeBattleInfo.result info;

    [SerializeField]
    private GameObject _buttonRootView;
    [SerializeField]
    private GameObject _buttonRootView_DMM;


    /// <summary>
    /// 初期化
    /// </summary>
    protected override IEnumerator UIInit()
    {
        // isDMM is fixed at false, so only the standard button root is shown.
        bool isDMM = false;
        _buttonRootView.SetActive(!isDMM);
        _buttonRootView_DMM.SetActive(isDMM);

        // Lobiが有効でなければ録画ボタンを非表示にする
        var lobiRecMng = SAManagerBase<LobiRecManager>.Instance;
        // The recording button and settings display are shown only when recording is active, and
        // only then filled with the manager's flags.
        bool isLobiRecActive = lobiRecMng.isLobiRecActive();
        this._recButton.gameObject.SetActive(isLobiRecActive);
        this._recSettingInfo.gameObject.SetActive(isLobiRecActive);

        // 録画設定情報
        if (isLobiRecActive)
        {
            this._recSettingInfo.setRecInfo(
                lobiRecMng.IsMovieRec,
                lobiRecMng.IsEnableMic,
                lobiRecMng.IsEnableWipe
                );
        }

        // InitBehaviour runs when the sequence completes. This callback stores every value the
        // buttons need later.
        LoadSequenceHandler loadSequence = new LoadSequenceHandler(ContentRoot, InitBehaviour, new ILoadSequenceHandler[]
        {
            new WebAPICallHandler<API_pvp_getFreeBattleInfo.result>(new Dictionary<string, string>(), (result) =>
            {
                info = result;

                _freeBattleArenaCode = result.arena_code;
                _freeBattleMapCode = result.map_code;
                _waitTime = result.WAIT_TIME;
                _passwordRegex = result.PASSWORD_REGEX;
                _passwordRegexText = result.PASSWORD_REGEX_TEXT;
                _arenaBGFilepath = AppManager.GetFilePathToResourceID(AppDefine.RESOURCE_TYPE.BG_ARENA_BATTLE, result.ARENA_FILE_PATH);
                _inviteTextTemplate = result.inviteMessage;

                _areaInfo = result.myMascotBattleAreaInfo;

                // errorCd goes to the cost-over check. The callback it receives waits for the
                // content root to be idle, then switches to the my page screen.
                DCVS_API_ErrorCodeCheck.DoOnCostOverOpenDialog(ContentRoot, result.errorCd,
                    () => SAUtility.waitConditionsComplete(
                    () => ContentRoot.IsStateIdle,
                    () => SAUISystemManager.setScreenChange("RES_ID_UISCREENMYPAGE")));
            }, ContentRoot)
        });

        // ロードシーケンスの完了を待つ
        yield return loadSequence.AsObservable().ToAwaitableEnumerator();

        // itemCode==0 の場合はnullが返るので対策
        var itemResId = "RES_ID_I" + info.nearbyBattleRewardItemCode + "_ICON";

        // Item code 123 gives RES_ID_I123_ICON. A code of zero or below requests nothing and
        // leaves the sprite as it is.
        if (info.nearbyBattleRewardItemCode > 0) 
        {
            Loader.Request<SpritePair>(itemResId);
        }

        // Shows the current count over the maximum, so 2 and 5 give 2/5.
        _getItemCountLabel.text = info.currentNearbyBattleReward + "/" + info.maxNearbyBattleReward;
        // Waits for the icon load. The same code check guards Get, so a missing code never reads
        // from the loader.
        yield return Loader.LoadWait();

        if (info.nearbyBattleRewardItemCode > 0) {
            Loader.Get<SpritePair>(itemResId).SetSprite(_getItemSprite);
        }

        yield return null;
    }

    //--------------------------------------------------------
    // 初期化後の動作コールバック
    private void InitBehaviour()
    {
        _isLoaded = true;

        // A ReactiveProperty sends its current value on subscribe, so the CustomDeck mark appears
        // at once; each later change from the deck buttons swaps the marks.
        _deckTypeProperty.Subscribe(deckType =>
            {
                switch (deckType)
                {
                    case DeckType.ProvisionDeck:
                        _provisionDeckToggleMark.SetActive(true);
                        _customDeckToggleMark.SetActive(false);
                        break;
                    case DeckType.CustomDeck:
                        _provisionDeckToggleMark.SetActive(false);
                        _customDeckToggleMark.SetActive(true);
                        break;
                }
            });
    }

    protected override IEnumerator ResumeUI()
    {
        // Plays the show tween only when returning from the nearby path, then clears the flag so
        // other returns skip it.
        if (!_isLoaded || !_nextIsNearOrRivalMatching)
        {
            yield break;
        }

        yield return StartCoroutine(_tweener.PlayAndEndWait("State99"));
        _nextIsNearOrRivalMatching = false;
    }

    /// <summary>
    /// 終了演出
    /// </summary>
    protected override IEnumerator HideUI()
    {
        // Hides with State0 only when leaving for the nearby path; the flag stays set so ResumeUI
        // can see it.
        if (!_isLoaded || !_nextIsNearOrRivalMatching)
        {
            yield break;
        }

        yield return StartCoroutine(_tweener.PlayAndEndWait("State0"));
    }

    /// <summary>
    /// 初期化終了
    /// </summary>
    protected override void UIInitEnd()
    {
        base.UIInitEnd();
    }

    /// <summary>
    /// 更新
    /// </summary>
    protected override void UIUpdate()
    {
        base.UIUpdate();
    }

    /// <summary>
    /// ボタン押下
    /// </summary>
    protected override void UIButtonClicked(UIButton btn)
    {
        // Clicks before InitBehaviour are dropped, because the fields they read aren't filled yet.
        if(!_isLoaded)
        {
            return;
        }

        // Buttons are matched by GameObject name. The password button opens the password page as
        // an overframe, handing it setArenaMatching so that page's decision button calls back
        // here.
        switch (btn.name)
        {
            // パスワードマッチング
            case "PasswordMatchingButton":
                {
                    (ContentRoot as SAUIOverFrameManager).PageOpenOverFrame("RES_ID_UIPageFreeBattle_PasswordSetting", new UIPageFreeBattle_PasswordSetting.Sender()
                    {
                        ArenaMatchingFunc = setArenaMatching,
                        PasswordRegex = _passwordRegex,
                        PasswordRegexText = _passwordRegexText,
                        InviteTextTemplate = _inviteTextTemplate,
                    });
                }
                break;

            // このエリアの近くの人とマッチング
            case "NearOrRivalMatchingButton":
                {
                    SAAudioManager.Play("RES_ID_SE_UI_Transition_Enter", false, 2f);
                    // Marks this navigation so HideUI and ResumeUI animate around it.
                    this._nextIsNearOrRivalMatching = true;

                    // The battle data is saved under BATTLEINFO as a non-arena PvP battle before
                    // character select opens, the same as in setArenaMatching.
                    Competition_Data battleData = new Competition_Data();
                    battleData.SetBattleType(Competition_Data.BattleType.PvP);
                    battleData.IsArenaBattle = false;
                    battleData.Save("BATTLEINFO");

                    // ItemCode comes from the stored response, and IsUseProvisionDeck is true only
                    // for the provision deck choice.
                    ContentRoot.PageOpen("RES_ID_UIPAGECHARACTERSELECT", new UIPageCharacterSelect.Sender()
                    {
                        FreeBattleArenaCode = _freeBattleArenaCode,
                        FreeBattleMapCode   = _freeBattleMapCode,
                        SettingDeckType = this._deckTypeProperty.Value,
                        WaitTime = _waitTime,
                        DispWaitTime = _dispWaitTime,
                        ArenaBGName = _arenaBGFilepath,
                        IsUseProvisionDeck = (this._deckTypeProperty.Value == DeckType.ProvisionDeck),
                        IsNearBattle = true,
                        ItemCode = this.info.nearbyBattleRewardItemCode
                    }, true);
                }
                break;

            // プロビジョンデッキ
            case "ProvisionDeckButton":
                {
                    // Setting the value fires the subscription from InitBehaviour, which swaps the
                    // toggle marks; the choice is read when a matching button is pressed.
                    this._deckTypeProperty.Value = DeckType.ProvisionDeck;
                }
                break;

            // ユーザーデッキ
            case "CustomDeckButton":
                {
                    this._deckTypeProperty.Value = DeckType.CustomDeck;
                }
                break;

            case "InfoButton":
                {
                    UIPageCommon_OkDialog.openDialog(ContentRoot, "対戦デッキ選択", "対戦デッキの選択が同じ相手とマッチングされます。\n「チャレンジ」は決められたデッキ、「カスタマイズ」は自分のデッキで対戦します。");
                }
                break;

            case "RecSettingButton":
                {
                    // The dialog starts from the manager's current flags. Its callback writes the
                    // three choices back and refreshes the displayed info.
                    UIPageCommon_LobiRecSettingDialog.openDialog(ContentRoot,
                        SAManagerBase<LobiRecManager>.Instance.IsMovieRec,
                        SAManagerBase<LobiRecManager>.Instance.IsEnableMic,
                        SAManagerBase<LobiRecManager>.Instance.IsEnableWipe,
                        (isMovieRec, isEnableMic, isEnableWipe) =>
                        {
                            SAManagerBase<LobiRecManager>.Instance.IsMovieRec = isMovieRec;
                            SAManagerBase<LobiRecManager>.Instance.IsEnableMic = isEnableMic;
                            SAManagerBase<LobiRecManager>.Instance.IsEnableWipe = isEnableWipe;

                            this._recSettingInfo.setRecInfo(isMovieRec, isEnableMic, isEnableWipe);
                        });
                }
                break;

            case "RandomMatchingButton":
                // Random matching calls setArenaMatching with a fixed password string and no deshi
                // flag.
                this.setArenaMatching("らんだむまっち");
                break;

            case "DeshiBattleButton":   // 弟子戦
                // Passes an empty password with the deshi flag, so the map, arena and background
                // come from _areaInfo and the event code is EVENT_CODE_DESHI_BATTLE.
                this.setArenaMatching(string.Empty, true);
                break;

            case "btInfo":
                {
                    UIPageCommon_OkDialog.openDialog(ContentRoot, "フリーバトル"
                        , "レートに影響なく対戦を楽しめます。\n「近くで」バトルをすると、\n褒賞を獲得できる場合があります");
                }
                break;
        }
    }

    /// <summary>
    /// GNavi設定
    /// </summary>
    protected override void GNaviSetting()
    {
        SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.HERO);
       
        // Away from the my page scene, back jumps to the my page screen; inside that scene, back
        // pops this page.
        if (SAManagerBase<SAUISystemManager>.Instance.CurrentSceneName != "RES_ID_UISCREENMYPAGE")
        {
            SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_ScreenMoveTarget("RES_ID_UISCREENMYPAGE");
        }
        else {
            SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_BackPage();
        }
    }

    /// <summary>
    /// The password page callback, the random button and the deshi button all share this method.
    /// </summary>
    public void setArenaMatching(string passward, bool isDeshiBattle = false)
    {
        Competition_Data battleData = new Competition_Data();
        battleData.SetBattleType(Competition_Data.BattleType.PvP);
        battleData.IsArenaBattle = false;
        battleData.Save("BATTLEINFO");

        // The completion callback opens character select with IsFrendBattle set, picking each
        // value by isDeshiBattle. The background path loses every _BATTLE, so arena01_BATTLE
        // becomes arena01.
        LoadSequenceHandler loadSequence = new LoadSequenceHandler(ContentRoot, () =>
        {
            ContentRoot.PageOpen("RES_ID_UIPAGECHARACTERSELECT", new UIPageCharacterSelect.Sender()
            {
                MapCode    = isDeshiBattle ? _areaInfo.BATTLE_MAP_CODE           : _freeBattleMapCode,
                EventCode  = isDeshiBattle ? EVENT_CODE_DESHI_BATTLE             : EVENT_CODE_FREE_BATTLE,
                ArenaCode  = isDeshiBattle ? _areaInfo.BATTLE_AREA_CODE          : _freeBattleArenaCode,
                ArenaBGName = (isDeshiBattle ? _areaInfo.BATTLE_AREA_FILE_PATH : _arenaBGFilepath).Replace("_BATTLE", string.Empty),
                Password = passward,
                IsFrendBattle = true,
                IsUseProvisionDeck = (this._deckTypeProperty.Value == DeckType.ProvisionDeck)
            }, true);
        }, new ILoadSequenceHandler[]
        {
            new WebAPICallHandler<API_pvp_endGame.result>(
                new Dictionary<string, string>()
                {
                    { "v_div", "1" },
                    { "s_div", "1" },
                    { "force", "1" },
                }, ContentRoot
            ),
        });

        // Runs the endGame call first, with v_div, s_div and force all set to 1; character select
        // opens only when the sequence completes.
        loadSequence.StartSequence();
    }
}
