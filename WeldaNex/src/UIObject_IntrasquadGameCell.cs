/*
 * Drives the intrasquad game tile on the main page. Setting CellInfo triggers Start's
 * subscription, which sets the sub text and disabled state and tints the item icon and label. It
 * also loads the background texture and an optional effect prefab, and fills the nearby battle
 * reward counter with its item icon.
 */
using UniRx;
using UnityEngine;
using WeldaNex;

public class UIObject_IntrasquadGameCell : UIObject_MyPageMenuCellBase
{
    [SerializeField]
    private UISprite _itemSprite;

    [SerializeField]
    private UILabel _itemLabel;

    [SerializeField]
    private UISprite _dailyContentItem;

    [SerializeField]
    private UILabel _dailyContentLabel;

    protected ReactiveProperty<API_user_mainPage.cellInfo_Intrasquad> _cellInfoProperty = new ReactiveProperty<API_user_mainPage.cellInfo_Intrasquad>();
    public API_user_mainPage.cellInfo_Intrasquad CellInfo
    {
        get { return _cellInfoProperty.Value; }
        set { _cellInfoProperty.Value = value; }
    }

    /// <summary>
    /// Calls base.Start first, which builds the mask effect root, starts the loading spinner and
    /// binds BackgroundTexture to the background widget.
    /// </summary>
    protected new void Start()
    {
        base.Start();

        CompositeDisposable disposable = null;
        bool isDMM = false;
        _cellInfoProperty.WhereNotNull().Subscribe(cellInfo =>
        {
            // Disposing the old CompositeDisposable drops loads still running for earlier cell
            // info.
            if (disposable != null)
            {
                disposable.Dispose();
            }
            disposable = new CompositeDisposable();

            _subTextLabel.text = cellInfo.SUB_TEXT;
            SetDisabledButton(cellInfo.DISABLED_FLG > 0);

            if (!SAUtility.IsNullOrEmpty(cellInfo.BACKGROUND_FILE_PATH))
            {
                SAResourceManager.LoadResourceAsObservable<Texture2D>(AppManager.GetFilePathToResourceID(AppDefine.RESOURCE_TYPE.BG_ARENA_BATTLE, cellInfo.BACKGROUND_FILE_PATH))
                    .Subscribe((texture) =>
                    {
                        BackgroundTexture = texture;
                    }).AddTo(disposable);
            }
            // Only enabled tiles that have an effect path get an effect prefab.
            if (!SAUtility.IsNullOrEmpty(cellInfo.CELL_EFFECT_FILE_PATH) && cellInfo.DISABLED_FLG == 0)
            {
                SAResourceManager.LoadResourceAsObservable<GameObject>("RES_ID_" + cellInfo.CELL_EFFECT_FILE_PATH).Subscribe(prefab =>
                {
                    MaskEffectPrefab = prefab;
                }).AddTo(disposable);
            }

            _itemLabel.gameObject.SetActive(!isDMM);
            _itemSprite.gameObject.SetActive(!isDMM);

            // The grey colour is reset to the plain (white) tint if later cell info enables the tile.
            if (CellInfo.DISABLED_FLG > 0)
            {
                _itemSprite.color = COL_DISNABLE;
                _itemLabel.color = COL_DISNABLE;
            }
            else
            {
                _itemSprite.color = Color.white;
                _itemLabel.color = Color.white;
            }

            // Unity's null check lets a tile without a daily content object skip the reward
            // counter entirely.
            if (_dailyContentObj)
            {
                // The counter area needs both a positive reward item code and a positive maximum;
                // with code 0 the area is hidden and no icon is loaded.
                _dailyContentObj.SetActive(cellInfo.nearbyBattleRewardItemCode > 0 && cellInfo.maxNearbyBattleReward > 0);
                if(cellInfo.nearbyBattleRewardItemCode > 0)
                {
                    // This load is added to disposable, so a load from earlier cell info cannot
                    // finish later and set the icon.
                    SAResourceManager.LoadSpritePairAsObservable("RES_ID_I" + cellInfo.nearbyBattleRewardItemCode + "_ICON", false).Subscribe(spritePair =>
                    {
                        spritePair.SetSprite(_dailyContentItem);
                    }).AddTo(disposable);
                }
                // Example: currentNearbyBattleReward 2 and maxNearbyBattleReward 5 show "2/5"; a
                // maximum of 0 leaves the label text unchanged.
                if (cellInfo.maxNearbyBattleReward > 0) _dailyContentLabel.text = cellInfo.currentNearbyBattleReward + "/" + cellInfo.maxNearbyBattleReward;
            }
        });
    }
}
