/*
 * Shows a scrollable list of nearby players for a location-based free battle, and handles
 * challenges sent and received. UIInit loads the player cell prefab and calls UpdateList, which
 * resets the shared CompositeDisposable and starts GetLocation. That coroutine shows a loading
 * page, reads one GPS fix and passes it to InitPage, which sends the position and then fetches the
 * user list and polling interval. InitBehaviour fills the scroll view, starts polling the pool
 * status and wires each cell's challenge button. A failed match from either dialog calls
 * UpdateList again, so each retry restarts from the location fetch; CloseUI disposes the
 * subscriptions and sends pool-status and endGame calls.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WeldaNex;
using static WeldaNex.SAResourceManager;
using UniRx;

public class UIPageFreeBattle_NearUserList : UIPageAppBase
{
    /// <summary>リソースID：(UIObjectResource) フリーバトルのプレイヤーセル</summary>
    private const string RES_ID_UIOBJECT_FREE_BATTLE_PLAYER_CELL = "RES_ID_UIObject_FreeBattlePlayerCell";

    /// <summary>
    /// Plays State99 in ShowUI and State0 in CloseUI.
    /// </summary>
    [SerializeField]
    private Tweener _tweener;

    /// <summary>
    /// Builds the player cells from _freeBattleUserInfoList in InitBehaviour.
    /// </summary>
    [SerializeField]
    private UITemplate_ScrollViewGenerator _scrollRoot;

    /// <summary>
    /// Shows which deck kind the sender chose; it is set once in UIInit.
    /// </summary>
    [SerializeField]
    private UILabel _deckTypeLabel;

    /// <summary>
    /// Only the getLocationPoolUserList callback in InitPage fills this, and InitBehaviour reads
    /// it, so it is null before the first list response arrives.
    /// </summary>
    private List<FreeBattleUserInfo> _freeBattleUserInfoList;

    /// <summary>
    /// Holds the polling and cell-button subscriptions of the current list. UpdateList replaces it
    /// on each refresh and CloseUI disposes it, so handlers from an older list stop firing.
    /// </summary>
    private UniRx.CompositeDisposable _disposable;

    /// <summary>
    /// Read in UIInit; it supplies the deck choice plus the arena, map, timing and item values that
    /// are passed on to the challenge dialogs.
    /// </summary>
    private Sender _sender;

    /// <summary>
    /// Seconds between pool-status polls. It starts at 10 and is overwritten by the polling value
    /// of each user-list response before InitBehaviour builds the poll.
    /// </summary>
    private int _polingSec = 10;

    /// <summary>
    /// 送られて来た情報
    /// </summary>
    public class Sender : SAUIContentBase.SenderBase
    {
        #region Properties

        public int FreeBattleArenaCode
        {
            get;
            set;
        }

        public int FreeBattleMapCode
        {
            get;
            set;
        }

        public int WaitTime
        {
            get;
            set;
        }

        public int DispWaitTime
        {
            get;
            set;
        }

        public string ArenaBGName
        {
            get;
            set;
        }

        /// <summary>
        /// デッキタイプ
        /// </summary>
        public UIPageFreeBattle_Top.DeckType SettingDeckType
        {
            get;
            set;
        }

        /// <summary>
        /// プロビジョンデッキ利用フラグ
        /// </summary>
        public bool IsUseProvisionDeck
        {
            get;
            set;
        }

        /// <summary>
        /// デッキコード
        /// </summary>
        public int DeckCode
        {
            get;
            set;
        }

        /// <summary>
        /// デッキグループコード
        /// </summary>
        public int DeckGroupCode
        {
            get;
            set;
        }

        public int ItemCode
        {
            get;
            set;
        }
        #endregion
    }

    /// <summary>
    /// 初期化
    /// </summary>
    protected override IEnumerator UIInit()
    {
        _sender = GetSenderObject<Sender>();

        // A provision deck shows the challenge label and any other choice shows the customize
        // label; InitPage uses the same flag to pick deck_div.
        _deckTypeLabel.text = _sender.IsUseProvisionDeck ? "チャレンジ" : "カスタマイズ";
        Loader.Request<GameObject>(RES_ID_UIOBJECT_FREE_BATTLE_PLAYER_CELL);
        // Waits for the cell prefab, because InitBehaviour takes it from Loader.Get.
        yield return new WaitWhile(() => !Loader.IsLoadEnd);

        this.UpdateList();
        yield break;
    }

    private void UpdateList()
    {
        // Disposing the old container cancels the previous poll and cell subscriptions before a
        // new list is built. A fresh container is needed because a disposed CompositeDisposable
        // disposes anything added to it later.
        if (this._disposable != null)
        {
            this._disposable.Dispose();
            this._disposable = null;
        }
        this._disposable = new UniRx.CompositeDisposable();

        this.StartCoroutine(this.GetLocation());
    }

    private IEnumerator GetLocation()
    {
        // The loading page is opened only when the content root is idle, and the code waits again
        // afterwards, so page transitions never overlap.
        yield return new WaitWhile(() => !this.ContentRoot.IsStateIdle);
        this.ContentRoot.PageOpen("RES_ID_UIPAGECOMMON_LOADSEQUENCE");
        yield return new WaitWhile(() => !this.ContentRoot.IsStateIdle);

        // Each of the three failure paths below uses this callback. One frame later it steps back
        // two pages, issuing the second BackPage only once the content root is idle again, so the
        // two transitions don't run at the same time.
        System.Action errorDialogCallback = () =>
        {
            SAUtility.callLateNextFlame(() =>
            {
                SAUtility.waitConditionsComplete(() => this.ContentRoot.IsStateIdle, () =>
                {
                    this.ContentRoot.BackPage();
                    SAUtility.waitConditionsComplete(() => this.ContentRoot.IsStateIdle, () =>
                    {
                        this.ContentRoot.BackPage();
                    });
                });
            });
        };

        // GPSが利用可能かどうか
        // 位置情報を許可しているかどうか
        if (Input.location.isEnabledByUser == false)
        {
            // When the user hasn't allowed location access, the error dialog opens and the
            // location service is never started.
            UIPageCommon_OkDialog.openDialog(this.ContentRoot, "位置情報取得失敗", "位置情報の取得が許可されていません。\nこの機能を利用する為にはアプリ設定から位置情報の取得を許可してください。", false, errorDialogCallback);
            yield break;
        }
        else
        {
            Input.location.Start();
        }

        // マックスwait時間
        int maxWait = 60 * 2;
        // Checks once per second, for at most 120 seconds, while the service is still
        // initializing.
        while (Input.location.status == LocationServiceStatus.Initializing && maxWait > 0) {
            yield return new WaitForSeconds(1);
            maxWait--;
        }

        // maxWait reaching 0 means the two-minute limit ran out; the service is stopped before the
        // failure is reported.
        if (maxWait < 1) {
            Input.location.Stop();
            UIPageCommon_OkDialog.openDialog(this.ContentRoot, "位置情報取得失敗", "位置情報の取得に失敗しました。", false, errorDialogCallback);
            yield break;
        }

        // A Failed status gets the same dialog as the timeout.
        if (Input.location.status == LocationServiceStatus.Failed) {
            UIPageCommon_OkDialog.openDialog(this.ContentRoot, "位置情報取得失敗", "位置情報の取得に失敗しました。", false, errorDialogCallback);
            yield break;
        }

        // Only the last fix is read, and the service is stopped right after, so each refresh uses
        // exactly one reading.
        float latitude = Input.location.lastData.latitude;
        float longitude = Input.location.lastData.longitude;

        Input.location.Stop();
        // Closes the loading page opened at the start, then waits for idle before InitPage starts
        // its own load sequence.
        this.ContentRoot.BackPage();

        yield return new WaitWhile(() => !this.ContentRoot.IsStateIdle);

        InitPage(latitude, longitude);
    }

    private void InitPage(float latitude, float longitude)
    {
        // InitBehaviour is the completion callback. InvariantCulture keeps '.' as the decimal
        // point, so 35.5 is sent as 35.5 even on a locale that writes 35,5. deck_div is 2 for a
        // provision deck and 1 otherwise, and the setLocation result is ignored.
        var loader = new LoadSequenceHandler(ContentRoot, InitBehaviour, new ILoadSequenceHandler[]
        {
            new WebAPICallHandler<API_pvp_setLocation.result>(new Dictionary<string, string>()
            {
                {"lat", latitude.ToString(System.Globalization.CultureInfo.InvariantCulture)},
                {"lon", longitude.ToString(System.Globalization.CultureInfo.InvariantCulture)},
                {"deck_div", (_sender.IsUseProvisionDeck ? 2 : 1).ToString()},
            },
            (res) =>
            {
            }, ContentRoot),
            new WebAPICallHandler<API_pvp_getLocationPoolUserList.result>(new Dictionary<string, string>(), (res) =>
            {
                // Each server entry is mapped to a FreeBattleUserInfo, keeping the server's order.
                this._freeBattleUserInfoList = res.user_list.Select(info => FreeBattleUserInfoMapper.ToFreeBattleUserInfo(info)).ToList();
                this._polingSec = res.polling;
            },  ContentRoot)
        });

        loader.StartSequence();
    }

    //--------------------------------------------------------
    // 初期化後の動作コールバック
    private void InitBehaviour()
    {
        // 相手のリストを作成する
        this._scrollRoot.SetUp(
            Loader.Get<GameObject>(RES_ID_UIOBJECT_FREE_BATTLE_PLAYER_CELL),
            this._freeBattleUserInfoList.Cast<object>().ToList(),
            null,
            null
        );

        // Polls the pool status every _polingSec seconds until the status is 3, an incoming
        // challenge, which opens the response dialog.
        var waitChallenge = SAManagerBase<AppWWWManager>.Instance.callWebAPIAsObservable<API_pvp_getLocationPoolStatus.result>(
            AppWWWManager.API.PVP_GET_LOCATION_POOL_STATUS, new Dictionary<string, string>()
        )
        .ConditionalRetry(result => result.status == 3, System.TimeSpan.FromSeconds(this._polingSec))
        .ForEachAsync(result =>
        {
            // Each result that reaches ForEachAsync opens the response dialog with the challenger,
            // the battle_id, and the sender's arena, map, timing, deck and item values. The
            // subscription is added to both _disposable and this component, so it ends on refresh,
            // on close or on destruction.
            UIPageFreeBattle_ChallengeResponseDialog.openDialog(
                ContentRoot,
                (isSuccess) => {
                    // Success moves on to the election screen; failure rebuilds everything from
                    // the location fetch.
                    if (isSuccess) {
                        OnMatchingSuccess();
                    } else {
                        // マッチングできなかったので、再度リスト取得から再開する
                        this.UpdateList();
                    }
                },
                FreeBattleUserInfoMapper.ToFreeBattleUserInfo(result.challengerInfo),
                result.battle_id,
                _sender.FreeBattleArenaCode,
                _sender.FreeBattleMapCode,
                _sender.WaitTime,
                _sender.DispWaitTime,
                _sender.DeckCode,
                _sender.DeckGroupCode,
                _sender.ItemCode
            );
        })
        .DoOnErrorRetryDialog(ContentRoot, "通信エラーが発生しました。リトライしますか？")
        .Subscribe()
        .AddTo(this._disposable)
        .AddTo(this);

        // キャラボタンの設定
        // スクロールビューに表示されているcellのみ
        _scrollRoot.ScrollCellGenerator.CellList
            .Select(cell => cell as UIObject_FreeBattlePlayerCell)
            .ForEach(playerCell => {
                // Each generated cell gets the sender's item code, and its challenge stream is
                // subscribed into the same _disposable as the poll.
                playerCell.SetNearBattleItem(_sender.ItemCode);
                playerCell.OnClickChallengeButtonObservable
                    .Subscribe(info =>
                    {
                        // Stops polling before the challenger dialog opens, so a pool-status
                        // result can't open a response dialog on top of it.
                        waitChallenge.Dispose();
                        // Unlike the response dialog, this one takes the chosen user's UserID and
                        // the provision-deck flag instead of a battle_id or an item code.
                        UIPageFreeBattle_ChallengerDialog.openDialog(
                            ContentRoot,
                            (isSuccess) => {
                                if (isSuccess) {
                                    OnMatchingSuccess();
                                } else {
                                    // マッチングできなかったので、再度リスト取得から再開する
                                    this.UpdateList();
                                }
                            },
                            info.UserID,
                            _sender.FreeBattleArenaCode,
                            _sender.FreeBattleMapCode,
                            _sender.WaitTime,
                            _sender.DispWaitTime,
                            _sender.IsUseProvisionDeck,
                            _sender.DeckCode,
                            _sender.DeckGroupCode
                        );
                    })
                    .AddTo(_disposable)
                    .AddTo(this);
            });
    }

    private void OnMatchingSuccess()
    {
        // The analytics event is sent only once the tutorial is finished; the screen change
        // happens in either case.
        if(SAManagerBase<AppTutorialManager>.Instance.IsTutorialEnd)
        {
            com.adjust.sdk.Adjust.saTrackEvent(com.adjust.sdk.Adjust.ADJUST_EVENT_PVP_FREE);
        }

        // 画面遷移
        SAUISystemManager.setScreenChange("RES_ID_UISCREENELECTION");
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
    /// 表示開始演出
    /// </summary>
    protected override IEnumerator ShowUI()
    {
        // Showing finishes only when the State99 tween has played to its end.
        yield return StartCoroutine(_tweener.PlayAndEndWait("State99"));
    }

    /// <summary>
    /// 終了演出
    /// </summary>
    protected override IEnumerator CloseUI()
    {
        // 分裂防止のため早めに破棄する
        this._disposable.Dispose();

        // 非表示のアニメーションの前でイベント受付終了
        SAManagerBase<AppWWWManager>.Instance.callWebAPIAsObservable<API_pvp_setLocationPoolStatus.result>(
            AppWWWManager.API.PVP_SET_LOCATION_POOL_STATUS,
            new Dictionary<string, string>() { { "status", "5" } })
        .ForEachAsync(result => { })
        .DoOnErrorRetryDialog(ContentRoot, "通信エラーが発生しました。リトライしますか？")
        .SelectMany(_ =>
            SAManagerBase<AppWWWManager>.Instance.callWebAPIAsObservable<API_pvp_endGame.result>(
                AppWWWManager.API.PVP_ENDGAME,
                new System.Collections.Generic.Dictionary<string, string>()
                {
                    { "v_div", "1" },
                    { "s_div", "1" },
                    { "force", "1" },
                }
            ))
        .ForEachAsync(result => { })
        .DoOnErrorRetryDialog(ContentRoot, "通信エラーが発生しました。リトライしますか？")
        .Subscribe();

        // The pool-status and endGame chain above is subscribed without being awaited, so this
        // close animation starts at once while those calls are still running.
        yield return StartCoroutine(_tweener.PlayAndEndWait("State0"));
    }

    /// <summary>
    /// ボタン押下
    /// </summary>
    protected override void UIButtonClicked(UIButton btn)
    {
        // Buttons are matched by GameObject name; names not listed here do nothing.
        switch (btn.name)
        {
            case "UpdateButton":
                {
                    // Re-runs the whole location, upload and list sequence, cancelling the current
                    // subscriptions.
                    UpdateList();
                }
                break;
            case "btInfo":
                {
                    UIPageCommon_OkDialog.openDialog(ContentRoot, "近くでバトル"
                        , "対戦相手とのその日の初戦の場合\nVSブルーメダルを1枚、勝利時は2枚\n獲得できます。\n\n※最大獲得可能数は一日5枚まで。\n※勝利時も上限により1枚のみ獲得あり");
                }
                break;
        }

        return;
    }

    /// <summary>
    /// GNavi設定
    /// </summary>
    protected override void GNaviSetting()
    {
        // Uses the general draw mode, with the back button stepping back one page.
        SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode(AppGNaviStaticParam.DRAW_MODE.GENERAL);
        SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_BackPage();
    }
}
