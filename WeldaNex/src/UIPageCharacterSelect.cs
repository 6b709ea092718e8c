/*
 * Runs the hero-selection page shown before a quest, PvP or stage-maker battle. UIInit reads the
 * shared "BATTLEINFO" battle data and picks a place code by battle type. It then fetches the hero
 * list and the stage's selection limits, polling until each subscription has stored its result,
 * loads icons and cut-ins, and sets up the cells. Clicks move _currentCell, with null meaning
 * random, and CharacterSelect redraws the portrait, header and marker. OK sends the chosen deck
 * with setMainDeck and then branches by battle type into quest start, matching or stage-maker
 * start; a successful deck change makes CloseUI and HideUI reload global info.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;
using UniRx;

/// <summary>
/// キャラ選択UI
/// </summary>
public class UIPageCharacterSelect : UIPageAppBase
{
    /// <summary>
    /// Error code checked only in the stage-maker branch of OK; on it a dialog is shown and its OK
    /// action returns to the stage-maker screen instead of starting the battle.
    /// </summary>
    private const int ERROR_STAGE_DELETE = 3115;
    //選出制限の種類
    public enum SELECT_DIV
    {
        /// <summary>
        /// Values are compared as ints against each cell's SelectDiv. SELECT and RANDOM both count
        /// as usable and both join the random pool on OK, but only SELECT can be preselected from
        /// the server's current deck group. A hero missing from the stage's list gets 0, which
        /// matches none of these members.
        /// </summary>
        SELECT = 1,
        NO_SELECT = 2,
        RANDOM = 3,
        NOTHING = 4,
        NOTHING_NOSELECT = 5,
        RANDOM_NOTHING = 6
    }

    /// <summary>
    /// Read once in UIInit through GetSenderObject. MapCode is the place code and stage_code for
    /// stage-maker battles, EventCode is the place code for every type other than quest and stage
    /// maker, and the remaining fields are copied into the sender of the PvP page opened after OK.
    /// </summary>
    public class Sender : SAUIContentBase.SenderBase
    {
        //フレンド対戦に使用するパスワード
        public string Password { get; set; }
        //バトルのマップコード
        public int MapCode { get; set; }
        //バトルのイベントコード
        public int EventCode { get; set; }

        public int ArenaCode { get; set; }

        public string ArenaBGName { get; set; }

        public bool IsFrendBattle { get; set; }
        /// <summary>
        /// 特殊な倍率のキャラを使用するか
        /// </summary>
        public bool IsUseProvisionDeck { get; set; }
        /// <summary>
        /// 個人戦闘場ID
        /// </summary>
        public int FreeBattleArenaCode { get; set; }
        /// <summary>
        /// 個人戦闘マップID
        /// </summary>
        public int FreeBattleMapCode { get; set; }
        /// <summary>
        /// 待機時間
        /// </summary>
        public int WaitTime { get; set; }
        /// <summary>
        /// 表示待機時間
        /// </summary>
        public int DispWaitTime { get; set; }
        /// <summary>
        /// デッキ情報
        /// </summary>
        public UIPageFreeBattle_Top.DeckType SettingDeckType { get; set; }
        /// <summary>
        /// 近くで対戦かどうか
        /// </summary>
        public bool IsNearBattle { get; set; }
        /// <summary>
        /// アイテムコード
        /// </summary>
        public int ItemCode { get; set; }

        /// <summary>
        /// Used only by the back button. For PvP it is opened as a page, for stage maker it is
        /// passed to the stage-maker screen change, and when null or empty the page simply goes
        /// back instead.
        /// </summary>
        public string BackPage { get; set; }
    }

    /// <summary>
    /// Item code whose cell is captioned as the master deck; it is checked after the fixed list, so
    /// this caption wins if a code were in both.
    /// </summary>
    private const int DECK_GROPU_MASTER = 50110981;

    /// <summary>
    /// Filled in index order from the hero list, so cell i shows aryCharaInfo[i].
    /// </summary>
    [SerializeField]
    private List<UIObject_CharacterSelectCell> _charaList;

    [SerializeField]
    private UIPageObject_CharacterSelectTexture _charaTexture;
    [SerializeField]
    private UIPageObject_CharacterSelectHeader _charaName;

    [SerializeField]
    private Animator _animCharaChange;
    [SerializeField]
    private Animator _animNameChange;
    [SerializeField]
    private Animator _animSelect;

    [SerializeField]
    private UIButton _btOk;
    [SerializeField]
    private UIButton _btCheckDeck;

    /// <summary>
    /// Deck groups captioned as fixed decks; for these the deck viewer is given the current
    /// placeCode, for others 0.
    /// </summary>
    private int[] DECK_GROPU_FIXED_LIST = { 50110991, 50110992 };

    [SerializeField]
    private UIPanel _fadeBoard;
    /// <summary>
    /// Selection marker that is reparented under the chosen cell or under _randomCellTrn; its
    /// original parent is kept in _selectEffectPearent so OnResumeStart can put it back.
    /// </summary>
    [SerializeField]
    private Transform _selectEffectTrn;
    [SerializeField]
    private Transform _randomCellTrn;

    /// <summary>
    /// Null stands for the random choice: OK then picks a cell, and CharacterSelect shows no hero
    /// data.
    /// </summary>
    UIObject_CharacterSelectCell _currentCell;
    API_unit_getHeroList.result _heroList;
    /// <summary>
    /// Stays null until the stage-info call succeeds; UIInit waits on it before loading assets.
    /// </summary>
    List<API_battle_getStageInfo.heroInfo> _restrictionHeroList;
    bool _isRandam = false;
    /// <summary>
    /// Stage-info value read by the back button for quests: 1 returns to the quest-select screen,
    /// any other value to the heroes quest-select screen.
    /// </summary>
    int _battleDivGroup;

    Competition_Data _battleData;

    Sender _sender;

    Tweener _tweener;

    Transform _selectEffectPearent;

    /// <summary>
    /// Set only after setMainDeck succeeds without cost over, cleared on resume; while true,
    /// closing or hiding the page reloads global info so other pages see the new main hero.
    /// </summary>
    bool _isMainCharacterUpdate;

    Tweener _loadingTw;

    /// <summary>
    /// 使用キャラ数
    /// </summary>
    int _useCharacterCount;

    /// <summary>
    /// Depends on battle type: the stage ID for quests, the sender's MapCode for stage maker,
    /// otherwise the sender's EventCode. It is sent to both fetch calls and reused for the
    /// fixed-deck viewer.
    /// </summary>
    int placeCode;

    /// <summary>
    /// 初期化
    /// </summary>
    /// <returns></returns>
    protected override IEnumerator UIInit()
    {
        // Covers the page during setup; ShowUI hides it after the show tween and CloseUI shows it
        // again before the close tween.
        _fadeBoard.gameObject.SetActive(true);
        _tweener = GetComponent<Tweener>();
        _sender = GetSenderObject<Sender>();
        _selectEffectPearent = _selectEffectTrn.parent;

        // Loading display started here and hidden at the start of ShowUI, so it stays visible
        // across all the fetches and asset loads below.
        _loadingTw = GameObject.Find("DispRoot").GetComponent<Tweener>();
        _loadingTw.Play("show");

        // Animators stay off during setup and are switched on in OnShowStart or OnResumeStart.
        AnimatorEnable(false);

        //バトル情報として使うので戻さない
        _battleData = Competition_Data.GetData("BATTLEINFO");

        //バトルの状態別で作る条件の変更
        var panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            // Keeps the panel invisible until the show tween in ShowUI runs.
            panel.alpha = 0;
        }

        placeCode = 0;
        switch (_battleData.BTType)
        {
            case Competition_Data.BattleType.Quest:             //クエスト
                placeCode = _battleData.StageInfo.StageID;
                break;
            case Competition_Data.BattleType.StageMaker:        //ステージメーカー
                placeCode = _sender.MapCode;
                break;
            default:                                            //上記以外
                placeCode = _sender.EventCode;
                break;
        }

        //キャラリスト取得
        var http = SAManagerBase<AppWWWManager>.Instance;
        // battle_div is the int value of the battle type; item_gp and limit are fixed request
        // values.
        var heroListRequest = new Dictionary<string, string>() 
        {
            { "battle_div", ((int)_battleData.BTType).ToString( )},
            { "place_code", placeCode.ToString( ) },
            { "item_gp", "5"},
            { "limit", "0" }
        };
        // Each failure is retried up to 3 times at 1-second intervals before a dialog asks the
        // user whether to retry; the result only reaches _heroList on success.
        http.callWebAPIAsObservable<API_unit_getHeroList.result>(
            AppWWWManager.API.UNIT_GETHEROLIST,
            heroListRequest)
        .OnErrorRetry(
            (Exception ex) => { },
            3,
            TimeSpan.FromSeconds(1))
        .DoOnErrorRetryDialog<API_unit_getHeroList.result, SAWWWManagerBase<AppWWWManager>.CallAPIException>(
            ContentRoot,
            "通信エラーが発生しました。リトライしますか？")
            .Subscribe((API_unit_getHeroList.result result) =>
            {
                _heroList = result;
            });

        // The coroutine holds here, one frame at a time, until the subscription above stores a
        // result, so init cannot continue without the hero list.
        while (_heroList == null)
        {
            yield return null;
        }

        //バトルの状態別で作る条件の変更
        var stageInfoRequest = new Dictionary<string, string>() 
        {
            { "battle_div", ((int)_battleData.BTType).ToString( )},
            { "code", placeCode.ToString( ) },
        };
        http.callWebAPIAsObservable<API_battle_getStageInfo.result>(
            AppWWWManager.API.BATTLE_GETSTAGEINFO,
            stageInfoRequest)
        .OnErrorRetry(
            (Exception ex) => { },
            3,
            TimeSpan.FromSeconds(1))
        .DoOnErrorRetryDialog<API_battle_getStageInfo.result, SAWWWManagerBase<AppWWWManager>.CallAPIException>(
            ContentRoot,
            "通信エラーが発生しました。リトライしますか？")
            .Subscribe((API_battle_getStageInfo.result result) =>
            {
                // The selection limits and the quest group are both taken from the same response,
                // and the loop below waits only on the list.
                _restrictionHeroList = result.SELECT_HERO_LIST;
                _battleDivGroup = result.BATTLE_DIV_GROUP;
            });

        while (_restrictionHeroList == null)
        {
            yield return null;
        }

        //アセットロード
        foreach (var data in _heroList.aryCharaInfo)
        {
            //選択肢リストアイコン
            Loader.Request<SAResourceManager.SpritePair>(("RES_ID_I" + data.FILE_PATH + "_SELICON"));
            //立ち絵
            Loader.Request<Texture2D>(("RES_ID_I" + data.FILE_PATH + "_CUTIN"));
        }

        // Both sprites and textures for every hero must be loaded before SetUp and CharacterSelect
        // read them from Loader.
        while (!Loader.IsLoadEnd)
        {
            yield return null;
        }

        //セット
        for (int i = 0; i < _heroList.aryCharaInfo.Count; i++)
        {
            // Stays 0 when the hero is not in the stage's list; if the list names a hero twice,
            // the last entry wins.
            int targetHeroSelectDiv = 0;
            foreach (API_battle_getStageInfo.heroInfo heroInfo in _restrictionHeroList)
            {
                if (heroInfo.ITEM_CODE == _heroList.aryCharaInfo[i].ITEM_CODE) { targetHeroSelectDiv = heroInfo.SELECT_DIV; }
            }
            // Fixed-deck caption first, then the master check can overwrite it; heroes in neither
            // list get an empty caption.
            var capiton = string.Empty;
            if (DECK_GROPU_FIXED_LIST.Contains(_heroList.aryCharaInfo[i].ITEM_CODE)) { capiton = "固定デッキ"; }
            if (_heroList.aryCharaInfo[i].ITEM_CODE == DECK_GROPU_MASTER) { capiton = "マスターデッキ"; }
            _charaList[i].SetUp(_heroList.aryCharaInfo[i], Loader, targetHeroSelectDiv, capiton);
        }

        foreach (var chara in _charaList)
        {
            // Counts cells that are SELECT or RANDOM; the same two kinds form the random pool on
            // OK, so a count of 0 means nothing can be chosen.
            if (chara.SelectDiv == (int)SELECT_DIV.SELECT || chara.SelectDiv == (int)SELECT_DIV.RANDOM)
            {
                _useCharacterCount++;
            }

            if (chara.CharaData != null)
            {
                // The server's current deck group is preselected only when its cell is SELECT; if
                // it is RANDOM or limited, no cell matches and the page opens in random mode.
                if (_heroList.CURRENT_DECK_GROUP_CODE == chara.CharaData.ITEM_CODE && chara.SelectDiv == (int)SELECT_DIV.SELECT)
                {
                    _currentCell = chara;
                }
            }
        }

        // With no usable hero, OK is disabled and the error dialog waits until the content root is
        // idle, so it opens after the page transition.
        if (_useCharacterCount == 0)
        {
            _btOk.isEnabled = false;
            SAUtility.waitConditionsComplete(
                () => ContentRoot.IsStateIdle,
                ()=> { UIPageCommon_OkDialog.openDialog(ContentRoot, "エラー", "使用可能ヒーローがいません", false); });
        }

        // True when no cell matched above, so the marker goes to the random cell and the header
        // shows no hero.
        CharacterSelect(_currentCell == null);
        yield return null;
    }

    #region override
    protected override IEnumerator ShowUI()
    {
        // Ends the loading display started in UIInit before playing the page's own show tween.
        _loadingTw.Play("hide");

        yield return StartCoroutine(_tweener.PlayAndEndWait("State0"));

        _fadeBoard.gameObject.SetActive(false);
    }

    protected override IEnumerator CloseUI()
    {
        // The reload is awaited before the fade and close tween so the updated main hero is in
        // global info when the next screen reads it.
        if (_isMainCharacterUpdate)
        {
            //再取得して最新の状態に持っておく
            //下で切る可能性あり
            yield return SAManagerBase<AppGNaviStaticParam>.Instance.ResetGlobalInfo().ToAwaitableEnumerator();
        }

        _fadeBoard.gameObject.SetActive(true);

        // The close tween runs only after the fade board is back on.
        yield return StartCoroutine(_tweener.PlayAndEndWait("State99"));
    }

    protected override IEnumerator HideUI()
    {
        if (_isMainCharacterUpdate)
        {
            //再取得して最新の状態に持っておく
            yield return SAManagerBase<AppGNaviStaticParam>.Instance.ResetGlobalInfo().ToAwaitableEnumerator();
        }
    }

    /// <summary>
    /// The global navigation is hidden here, on show start and on resume, so this page always
    /// appears without it.
    /// </summary>
    protected override void GNaviSetting()
    {
        SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.HIDE);
    }

    protected override void OnShowStart()
    {
        SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.HIDE);
        AnimatorEnable(true);
        base.OnShowStart();
    }

    protected override void OnResumeStart()
    {
        // Returning from another page starts with no pending update and the marker hidden and
        // restored to its original parent; the random sprite is cleared so the portrait matches
        // the kept selection.
        _isMainCharacterUpdate = false;
        _selectEffectTrn.gameObject.SetActive(false);
        _selectEffectTrn.parent = _selectEffectPearent;
        _charaTexture.DeleteRandamSprite();
        SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.HIDE);
        AnimatorEnable(true);
        base.OnResumeStart();
    }

    protected override void UIButtonClicked(UIButton btn)
    {
        //触ったキャラの切り替え
        if (btn.name.Contains("character"))
        {
            // Only buttons whose name contains "character" and that carry a cell with hero data
            // switch the hero; tapping the current cell does nothing.
            var targetCell = btn.GetComponent<UIObject_CharacterSelectCell>();
            if (targetCell != null)
            {
                if (targetCell.CharaData != null)
                {
                    if (_currentCell != targetCell)
                    {
                        SAAudioManager.Play("RES_ID_SE_UI_Button_Main", false, 2.0f);

                        _currentCell = targetCell;
                        CharacterSelect();

                        // Deck checking needs a concrete hero, so it is enabled here and disabled
                        // again by the random button.
                        _btCheckDeck.isEnabled = true;
                    }
                }
            }
        }

        switch (btn.name)
        {
            case "btOk":
                SAAudioManager.Play("RES_ID_SE_UI_Button_Start", false, 2.0f);

                // Random is resolved only now. For example, with four cells where two are SELECT,
                // one is RANDOM and one is NO_SELECT, the pool has 3 cells and Random.Range(0, 3)
                // returns an index from 0 to 2, since the upper bound of the int overload is
                // exclusive.
                var isRandam = _currentCell == null;
                if (isRandam)
                {
                    var targetCells = new List<UIObject_CharacterSelectCell>();
                    foreach (var cell in _charaList)
                    {
                        if (cell.SelectDiv == (int)SELECT_DIV.RANDOM || cell.SelectDiv == (int)SELECT_DIV.SELECT)
                        {
                            targetCells.Add(cell);
                        }
                    }

                    var rand = UnityEngine.Random.Range(0, targetCells.Count);
                    _currentCell = targetCells[rand];
                }

                //パラメータの受け取り
                //ユーザーはこのヒーローを選んだぜ
                var deckGroupCode = _currentCell.CharaData.ITEM_CODE;
                // A random pick uses the cell's FirstSelectDeck, while an explicit pick uses
                // MAIN_DECK_CODE, which the deck icon may have cycled.
                var deckCode = isRandam ? _currentCell.FirstSelectDeck : _currentCell.CharaData.MAIN_DECK_CODE;

                // The deck is set first; only from its callback does the flow go on to the
                // battle-type branch, so no battle starts with an unsaved deck.
                LoadSequenceHandler handler = new LoadSequenceHandler(
                    ContentRoot,
                    new WebAPICallHandler<API_chara_setMainDeck.result>(
                        new Dictionary<string, string> 
                        { 
                            { "item_group_code", deckGroupCode.ToString() },
                            { "deck_code", deckCode.ToString() },
                            { "check_cost_flg", "1" }, 
                            { "change_type", "1" }
                        },
                        (API_chara_setMainDeck.result result) =>
                        {
                            // On cost over, the dialog is shown and the callback returns early,
                            // leaving _isMainCharacterUpdate false and the page open.
                            if (result.errorCode == DCVS_API_ErrorCodeCheck.ERROR_CODE_COST_OVER)//Cost over
                            {
                                DCVS_API_ErrorCodeCheck.DoOnCostOverOpenDialog(ContentRoot, result.errorCode);
                                return;
                            }

                            _isMainCharacterUpdate = true;

                            switch (_battleData.BTType)
                            {
                                case Competition_Data.BattleType.Quest:             //クエスト
                                    // Quest: startStage is sent with the stage and chosen deck,
                                    // and the screen change to stage progress is made only once
                                    // the content root is idle.
                                    LoadSequenceHandler startStageHandler = new LoadSequenceHandler(
                                        ContentRoot,
                                        () =>
                                        {
                                            SAUtility.waitConditionsCompleteObservable(() => ContentRoot.IsStateIdle)
                                                .Subscribe(_ =>
                                                {
                                                    SAUISystemManager.setScreenChange("RES_ID_UISCREENSTAGEPROGRESS");
                                                });
                                        },
                                      new WebAPICallHandler<API_quest_startStage.result>(
                                          new Dictionary<string, string>() 
                                          { 
                                              { "stage_code", _battleData.StageInfo.StageID.ToString( ) },
                                              { "deck_gp", deckGroupCode.ToString() },
                                              { "deck_code", deckCode.ToString() }
                                          },
                                          (API_quest_startStage.result startStageResult) =>
                                          {
                                              // The area ID for the battle data comes from the
                                              // startStage response.
                                              _battleData.AreaID = startStageResult.stage_id;
                                          },
                                          ContentRoot));

                                    startStageHandler.StartSequence();
                                    break;
                                case Competition_Data.BattleType.PvP:               //PVP
                                    // Nearby battles go to the near-user list with the sender's
                                    // free-battle settings plus the chosen deck; other PvP goes to
                                    // the matching wait page.
                                    if (_sender.IsNearBattle)
                                    {
                                        ContentRoot.PageOpen("RES_ID_UIPageFreeBattle_NearUserList", new UIPageFreeBattle_NearUserList.Sender()
                                        {
                                            FreeBattleArenaCode = _sender.FreeBattleArenaCode,
                                            FreeBattleMapCode = _sender.FreeBattleMapCode,
                                            SettingDeckType = _sender.SettingDeckType,
                                            WaitTime = _sender.WaitTime,
                                            DispWaitTime = _sender.DispWaitTime,
                                            ArenaBGName = _sender.ArenaBGName,
                                            IsUseProvisionDeck = _sender.IsUseProvisionDeck,
                                            //以下，デッキのパラメータ
                                            DeckCode = deckCode,
                                            DeckGroupCode = deckGroupCode,
                                            ItemCode = _sender.ItemCode
                                        }, true);
                                    }
                                    else
                                    {
                                        // Friend-battle and provision-deck flags are set to false
                                        // here whatever the incoming sender holds; only the
                                        // password, codes and background are passed on.
                                        var sender = new UIPageArenaMatchingWait.Sender()
                                        {
                                            Password = _sender.Password,
                                            MapCode = _sender.MapCode,
                                            EventCode = _sender.EventCode,
                                            ArenaCode = _sender.ArenaCode,
                                            ArenaBGName = _sender.ArenaBGName,
                                            IsFrendBattle = false,
                                            IsUseProvisionDeck = false,
                                            //以下，デッキのパラメータ
                                            DeckCode = deckCode,
                                            DeckGroupCode = deckGroupCode
                                        };

                                        ContentRoot.PageOpen("RES_ID_UIPageArenaMatchingWait", sender, true);
                                    }
                                    break;

                                case Competition_Data.BattleType.StageMaker:        //ステージメーカー
                                    //StartGame API 送信
                                    LoadSequenceHandler loadHandler = new LoadSequenceHandler(
                                        ContentRoot,
                                        new WebAPICallHandler<API_maker_startGame.result>(new Dictionary<string, string>() 
                                        {
                                            {"stage_code" , _sender.MapCode.ToString( )}
                                        },
                                            (API_maker_startGame.result resultStartGame) =>
                                            {
                                                // A deleted stage stops the flow with a dialog;
                                                // otherwise the battle ID is stored before moving to
                                                // the election screen.
                                                if (resultStartGame.errorCode == ERROR_STAGE_DELETE)
                                                {
                                                    Action okAction = () =>
                                                    {
                                                        SAUISystemManager.setScreenChange("RES_ID_UISCREENSTAGEMAKER");
                                                    };
                                                    UIPageCommon_OkDialog.openDialog(
                                                        ContentRoot,
                                                        "エラー",
                                                        "既にステージが削除されています", false, okAction);
                                                }
                                                else
                                                {
                                                    _battleData.SetBattleID(resultStartGame.battle_id);
                                                    SAUISystemManager.setScreenChange("RES_ID_UISCREENELECTION");
                                                }
                                                return;
                                            },
                                            ContentRoot));

                                    loadHandler.StartSequence();
                                    break;
                            }
                            return;
                        },
                        ContentRoot));

                handler.StartSequence();
                break;

            case "btBack":
                SAAudioManager.Play("RES_ID_SE_UI_Button_Main", false, 2.0f);

                // Battle info is read again here rather than reusing the field set in UIInit.
                _battleData = Competition_Data.GetData("BATTLEINFO");
                switch (_battleData.BTType)
                {
                    case Competition_Data.BattleType.Quest:
                        // Both branches pass the battle data's MapCode so the quest list can show
                        // that quest.
                        if (_battleDivGroup == 1)
                        {
                            SAUISystemManager.setScreenChange("RES_ID_UISCREENQUESTSELECT", new UIPageQuestSelect.Sender()
                            {
                                ShowTargetQuestID = _battleData.MapCode
                            });
                        }
                        else
                        {
                            SAUISystemManager.setScreenChange("RES_ID_UISCREENHEROESQUESTSELECT", new UIPageQuestSelect.Sender()
                            {
                                ShowTargetQuestID = _battleData.MapCode
                            });
                        }
                        break;
                    case Competition_Data.BattleType.PvP:
                        // An empty BackPage means a plain back; otherwise the named page is
                        // opened.
                        if (string.IsNullOrEmpty(_sender.BackPage))
                        {
                            ContentRoot.BackPage();
                        }
                        else
                        {
                            ContentRoot.PageOpen(_sender.BackPage);
                        }
                        break;
                    case Competition_Data.BattleType.StageMaker:
                        if (string.IsNullOrEmpty(_sender.BackPage))
                        {
                            ContentRoot.BackPage();
                        }
                        else
                        {
                            SAUISystemManager.setScreenChange("RES_ID_UISCREENSTAGEMAKER", _sender.BackPage);
                        }
                        break;
                }
                break;

            case "randam":
                // Does nothing when random is already selected, so the sound and redraw play only
                // on an actual change.
                if (_currentCell != null)
                {
                    SAAudioManager.Play("RES_ID_SE_UI_Button_Main", false, 2.0f);

                    // The cell is cleared first: CharacterSelect reads _currentCell, and the random
                    // view shows no hero's data.
                    _currentCell = null;
                    CharacterSelect(true);

                    // No single deck exists in random mode, so deck checking is disabled until a
                    // hero cell is tapped.
                    _btCheckDeck.isEnabled = false;
                }
                break;

            case "DeckIcon":
                // Cycles the main deck 1, 2, 3, then back to 1: from 3, the increment gives 4,
                // which resets to 1. Only the local hero data changes; the value is sent as
                // deck_code when OK is pressed, and CharacterSelect redraws the positions for the
                // new deck.
                if (_currentCell != null && _currentCell.CharaData != null)
                {
                    _currentCell.CharaData.MAIN_DECK_CODE++;
                    if (_currentCell.CharaData.MAIN_DECK_CODE > 3) _currentCell.CharaData.MAIN_DECK_CODE = 1;
                    CharacterSelect();
                }
                break;

            case "btCheckDeck":
                // Opens the viewer for the current user's own deck, parsing the account's user ID
                // as an int, with placeCode passed only for fixed deck groups.
                ContentRoot.PageOpen("RES_ID_UIPageRival_OtherUserDeckViewer", new UIPageRival_OtherUserDeckViewer.Sender()
                {
                    IsCharacterSelect = true,
                    DeckGroupCode = _currentCell.CharaData.ITEM_CODE,
                    DeckCode = _currentCell.CharaData.MAIN_DECK_CODE,
                    TargetUserID = int.Parse(AccountManager.UserID),
                    IsMascot = false,
                    PlaceCode = DECK_GROPU_FIXED_LIST.Contains(_currentCell.CharaData.ITEM_CODE) ? placeCode : 0
                }, true);
                break;
        }
    }
    #endregion

    /// <summary>
    /// Redraws the selection. isRandom chooses where the marker goes; hero data, the deck list and
    /// positions are gathered only when _currentCell is set and stay null otherwise. Both the
    /// portrait and the header get the same hero and random flag. Change animations run only after
    /// init, so the first call from UIInit draws without them.
    /// </summary>
    public void CharacterSelect(bool isRandom = false)
    {
        _selectEffectTrn.parent = isRandom ? _randomCellTrn : _currentCell.transform;
        // Offset by 5 units in local y with rotation reset, so the marker sits the same way on
        // every parent.
        _selectEffectTrn.localPosition = new Vector3(0f, 5f, 0f);
        _selectEffectTrn.localRotation = Quaternion.identity;

        API_common.charaInfo currentHeroData = null;
        List<API_unit_getHeroList.deckInfo> deckInfoList = null;
        List<API_unit_getHeroList.positionInfo> listPositionInfo = null;
        if (_currentCell != null)
        {
            currentHeroData = _currentCell.CharaData;
            deckInfoList = new List<API_unit_getHeroList.deckInfo>();
            // Collects every deck of the current hero's group for the header's deck list.
            _heroList.aryDeckInfo.Where(info => info.DECK_GROUP_CODE == currentHeroData.ITEM_CODE).ForEach(info => deckInfoList.Add(info));
            // Positions come from the deck whose code equals MAIN_DECK_CODE; if none matches they
            // stay null, and if several match the last one is used.
            foreach (var deckInfo in _heroList.aryDeckInfo)
            {
                if (deckInfo.DECK_GROUP_CODE == currentHeroData.ITEM_CODE &&
                    deckInfo.DECK_CODE == currentHeroData.MAIN_DECK_CODE)
                {
                    listPositionInfo = deckInfo.CHARA_INFO_LIST;
                }
            }
        }
        _charaTexture.ChangeHero(Loader, currentHeroData, isRandom);

        var levelUpText = string.Empty;

        // The text comes from the last level-up entry for this hero, formatted as detail, a colon,
        // then the required experience and unit name; for example "Next", 120 and "EXP" give
        // "Next:120EXP".
        foreach (var levelUpInfo in _heroList.heroLevelUpList)
        {
            // ランダム選択だと無条件で実行される
            if (currentHeroData == null) break;

            if (levelUpInfo.HERO_ITEM_CODE == currentHeroData.ITEM_CODE)
            {
                levelUpText = string.Format("{0}:{1}{2}", levelUpInfo.DETAIL_TEXT, levelUpInfo.REQUIRE_EXP, levelUpInfo.UNIT_NAME);
            }
        }

        _charaName.ChangeHero(currentHeroData,
                              deckInfoList,
                              listPositionInfo,
                              isRandom,
                              levelUpText);

        // Skipped during UIInit, when the animators are still disabled.
        if (IsInitComplete)
        {
            _charaTexture.DeleteRandamSprite();
            // The first change sets the flag to start the transition; later changes replay the
            // change state from time 0 on layer 0, so every quick change restarts the animation.
            if (!_animCharaChange.GetBool("IsChange"))
            {
                _animCharaChange.SetBool("IsChange", true);
            }
            else
            {
                _animCharaChange.Play("an_CurrentCharacter_change", 0, 0f);
            }

            if (!_animNameChange.GetBool("IsChange"))
            {
                _animNameChange.SetBool("IsChange", true);
            }
            else
            {
                _animNameChange.Play("an_Footer_change", 0, 0f);
            }
        }
    }

    /// <summary>
    /// Switches all three animators together; it is called with false in UIInit and with true when
    /// the page is shown or resumed.
    /// </summary>
    private void AnimatorEnable(bool flg)
    {
        _animCharaChange.enabled = flg;
        _animNameChange.enabled = flg;
        _animSelect.enabled = flg;
    }
}
