/*
 * Shows another user's profile: name, ID, period, emblem, rate statistics, hero records, reached
 * rank counts and earned emblems. UIInit hides the panel, requests the background texture and
 * emblem prefab, and waits for the loader. It then runs a load sequence with one web API call,
 * whose result callback fills the labels and hero icons and instantiates one emblem object per
 * decoration. The Sender supplies the user ID sent to the API. ShowUI and CloseUI play the State0
 * and State99 tween sequences, and the footer buttons switch the footer tween between its next and
 * back states.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNex;
	                  
public class UIPageCommon_Profile : UIPageAppBase
{
    private const string BG_ID = "RES_ID_I90200007_BATTLE";
    private const string RES_ID_UICOMMONOBJECT_PROFILEEMBLEM = "RES_ID_UICOMMONOBJECT_PROFILEEMBLEM";

    public class Sender : SAUIContentBase.SenderBase
    {
        //呼び出したユーザーのID
        public int UserID  { get; set; }
    }
    /// <summary>
    /// Values match the rank numbers in the profile's reachedRankInfo; only these three have a
    /// label.
    /// </summary>
    private enum RANK_DIV
    {
        B = 6,
        A = 7,
        MASTER = 8,
    }
    /// <summary>
    /// One icon per hero slot; the result callback indexes it by the position of each hero record,
    /// so it must hold at least as many entries as the server returns.
    /// </summary>
    [SerializeField] private List<UICommonObject_ProfileHeroIcon> _heroList = new List<UICommonObject_ProfileHeroIcon>();

    [SerializeField] private UITexture backGround;
    [SerializeField] private UILabel _labelName;
    [SerializeField] private UILabel _labelID;
    [SerializeField] private UILabel _labelPeriod;
    //ランク関連
    [SerializeField] private UILabel _labelSeasonRate;
    [SerializeField] private UILabel _labelAllRate;
    [SerializeField] private UILabel _masterCount;
    [SerializeField] private UILabel _aRankCount;
    [SerializeField] private UILabel _bRankCount;
    [SerializeField] private UIButton _btnShare;
	[SerializeField] private Tweener _footerTween;
    [SerializeField] private UIObject_Emblem _emblem;

    //コンベンションのエンブレムルート
    [SerializeField] private UIGrid _conventionEmblemRoot;
    //タイトルのエンブレムルート
    [SerializeField] private UIGrid _titleEmblemRoot;

    private Tweener _tweener;

	protected override IEnumerator UIInit()
	{
		var sender = GetSenderObject<Sender>();
		//アニメーションは何もしませんよ---------------------------
		GetComponent<UIPanel>().alpha = 0.0f;
        _tweener =GetComponent<Tweener>();

        _btnShare.gameObject.SetActive(true);
		//ここまで-------------------------------------------------
        //ロード
        ContentRoot.LoadRequest<Texture2D>(BG_ID);
        ContentRoot.LoadRequest<GameObject>(RES_ID_UICOMMONOBJECT_PROFILEEMBLEM);

        //ロード完了まで待つ
        yield return new WaitWhile(()=>{return !Loader.IsLoadEnd;});

        backGround.mainTexture = ContentRoot.GetResource<Texture2D>(BG_ID);

        // The sequence sends user_id as the decimal string of sender.UserID and hands the API
        // result to the callback below, which does all of the widget setup.
        LoadSequenceHandler loadSequence = new LoadSequenceHandler(ContentRoot,new ILoadSequenceHandler[]{
            new WebAPICallHandler<API_user_getProfile.result>(new Dictionary<string, string>(){{"user_id",sender.UserID.ToString()}},(result)=>{

                _labelName.text = result.userInfo.USER_NAME;
                _labelID.text = result.userInfo.USER_ID.ToString();
                // D3 pads the period to at least three digits inside the surrounding text, so
                // period 5 shows as 005 and 1234 stays 1234.
                _labelPeriod.text = string.Format("第{0:D3}期",result.userInfo.PERIOD);
                _emblem.EmblemID = result.userInfo.ICON_FILE_PATH;

                //ランク情報のラベルのセット
                _labelSeasonRate.text = 
                    string.Format("[C3B4A0]現在レート：[-]　{0}　　[C3B4A0]最高レート：[-]　{1}　　[C3B4A0]勝利数：[-]　{2}　　[C3B4A0]連勝数：[-]　{3}",
                                  GetRate (result.battleInfo.currentRatio),GetRate (result.battleInfo.bestRatio),
                                  result.battleInfo.winCount,
                                  result.battleInfo.continuousWinCount);
                _labelAllRate.text = 
                    string.Format("[C3B4A0]最高レート：[-]　{0}　　[C3B4A0]勝利数：[-]　{1}　　[C3B4A0]連勝数：[-]　{2} ", 
                                  GetRate(result.battleInfo.totalBestRatio),
                                  result.battleInfo.totalWinCount,
                                  result.battleInfo.totalContinuousWinCount);


                List<API_user_getProfile.heroBattleInfo> heroBatlleInfos = result.battleInfo.heroBattleInfo;
                for( int i = 0 ; i <  heroBatlleInfos.Count;i++ )
                {
                    _heroList[i].SetUp( heroBatlleInfos[i].heroItemCode.ToString(),
                                        heroBatlleInfos[i].charaInfo.LEVEL,
                                        heroBatlleInfos[i].totalWinCount,
                                        heroBatlleInfos[i].charaInfo.CHARA_ID == 0);
                }

                //獲得したランクを設定
                foreach(var data in result.reachedRankInfo){
                    // The cast keeps values that are not defined in the enum, so unknown ranks
                    // reach the switch without an exception and match no case.
                    switch((RANK_DIV)data.rank)
                    {
                        // A rank missing from the result leaves its label untouched, and a
                        // repeated rank overwrites the earlier count.
                        case RANK_DIV.B:
                            _bRankCount.text = data.reachedCount.ToString();
                            break;
                        case RANK_DIV.A:
                            _aRankCount.text = data.reachedCount.ToString();
                            break;
                        case RANK_DIV.MASTER:
                            _masterCount.text = data.reachedCount.ToString();
                            break;
                    }
                }

                //生成に使うオブジェクト
                GameObject emblemObj = ContentRoot.GetResource<GameObject>(RES_ID_UICOMMONOBJECT_PROFILEEMBLEM);

                //獲得済のエンブレムの設定
                foreach(var data in result.decorationInfo){
                    // The title root is the default; decorationDiv 0 moves the emblem under the
                    // convention root instead.
                    Transform parentobj = _titleEmblemRoot.transform;
                    if ( data.decorationDiv == 0 ) {
                        parentobj=_conventionEmblemRoot.transform;
                    }
                    // Each decoration gets its own instance of the loaded prefab, and getFlg above
                    // 0 becomes the true flag passed to SetUp.
                    UICommonObject_ProfileEmblem emblem =  CreateWork(emblemObj,parentobj).GetComponent<UICommonObject_ProfileEmblem>();
                    emblem.SetUp(data.iconFilePath,data.decorationName,data.getFlg > 0);
                }

                // Set after all the children are added, so that both grids lay out the newly
                // created emblems.
                _titleEmblemRoot.repositionNow = true;
                _conventionEmblemRoot.repositionNow = true;
            }, ContentRoot),
        });
        loadSequence.StartSequence();
        yield return 0;
    }

    private string GetRate(int rate)
    {
        // Treats rate as tenths: 1234 gives "123.4" and 1230 gives "123.0", and the ternary yields
        // the same digit that ToString would.
        return  (rate / 10) + "." + ( rate % 10  == 0 ? "0" : (rate % 10).ToString() ) ;
    }

    //=========================================================
    // 初期化処理(ボタンイベント)
    //=========================================================
    protected override void UIButtonClicked( UIButton btn )
    {
        switch( btn.name ) 
        {
            case "btnShare":
                UIPageCommon_ShareDialog.openDialog (ContentRoot, _btnShare.gameObject, string.Empty, null);
                break;
			case "btTitle":
				// The footer buttons only move the footer tween between its next and back
				// sequences.
				_footerTween.Play("next");
				break;
			case "btKOs":
				_footerTween.Play("back");
				break;
        }
    }

	protected override void UIOnDelete()
	{
		base.UIOnDelete();
	}
    //=========================================================
    // Gナビ設定
    //=========================================================
    protected override void GNaviSetting ()
    {
        // Shows only the lower part of the global navigation and points its back button at the
        // RES_ID_UIPAGEMYPAGE_MAIN page.
        SAManagerBase<AppGNaviStaticParam>.Instance.SetDrawMode( AppGNaviStaticParam.DRAW_MODE.LOWER_ONLY );

        SAManagerBase<AppGNaviStaticParam>.Instance.SetBackButton_PageMoveTarget( "RES_ID_UIPAGEMYPAGE_MAIN", null );
    }

    protected override IEnumerator ShowUI()
    {
        yield return StartCoroutine( _tweener.PlayAndEndWait("State0"));
    }
    
    protected override IEnumerator CloseUI()
    {
        yield return StartCoroutine( _tweener.PlayAndEndWait("State99"));
    }
}
