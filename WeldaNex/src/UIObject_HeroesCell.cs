/*
 * Drives a heroes tile on the main page. Setting CellInfo feeds a reactive property, and its
 * subscription in Start sets the sub text, disabled state, tint and limited mark. The same
 * subscription starts async loads of the background, the centre unit texture and an optional
 * effect prefab, which arrive through BackgroundTexture, CenterTexture and MaskEffectPrefab.
 */
using UniRx;
using UnityEngine;
using UniRx.Triggers;
using WeldaNex;

public class UIObject_HeroesCell : UIObject_MyPageMenuCellBase
{
    [SerializeField]
    private UITexture _centerSprite;

    [SerializeField]
    private UIButton _button;

    [SerializeField]
    private GameObject _limitedMark;

    public UITexture CenterSprite { get { return _centerSprite; } }

    protected ReactiveProperty<API_user_mainPage.cellInfo_Heros> _cellInfoProperty = new ReactiveProperty<API_user_mainPage.cellInfo_Heros>();
    public API_user_mainPage.cellInfo_Heros CellInfo
    {
        get { return _cellInfoProperty.Value; }
        set { _cellInfoProperty.Value = value; }
    }

    private ReactiveProperty<Texture2D> _centerTextureProperty = new ReactiveProperty<Texture2D>();
    public Texture2D CenterTexture
    {
        get { return _centerTextureProperty.Value; }
        set { _centerTextureProperty.Value = value; }
    }

    /// <summary>
    /// Hides the base Start with new and calls it first; the base Start builds the mask effect
    /// root, starts the loading spinner and binds BackgroundTexture to the background widget.
    /// </summary>
    protected new void Start()
    {
        base.Start();
        // Only non-null textures reach the sprite; this subscription ends when _centerSprite is
        // destroyed.
        _centerTextureProperty.WhereNotNull().Subscribe(texture =>
        {
            _centerSprite.mainTexture = texture;
        }).AddTo(_centerSprite);

        CompositeDisposable disposable = null;
        _cellInfoProperty.WhereNotNull().Subscribe(cellInfo =>
        {
            // Cancels the loads started for the previous cell info, so a late result from that
            // info cannot replace the current one's assets.
            if (disposable != null)
            {
                disposable.Dispose();
            }
            disposable = new CompositeDisposable();

            _subTextLabel.text = cellInfo.SUB_TEXT;
            SetDisabledButton(cellInfo.DISABLED_FLG > 0);

            // Enabling the tile later restores the plain (white) tint.
            if (CellInfo.DISABLED_FLG > 0)
            {
                _centerSprite.color = COL_DISNABLE;
            }
            else
            {
                _centerSprite.color = Color.white;
            }

            if (!SAUtility.IsNullOrEmpty(cellInfo.BACKGROUND_FILE_PATH))
            {
                SAResourceManager.LoadResourceAsObservable<Texture2D>(AppManager.GetFilePathToResourceID(AppDefine.RESOURCE_TYPE.BG_ARENA_BATTLE, cellInfo.BACKGROUND_FILE_PATH))
                    .Subscribe((texture) =>
                    {
                        BackgroundTexture = texture;
                    }).AddTo(disposable);
            }
            if (!SAUtility.IsNullOrEmpty(cellInfo.CENTER_FILE_PATH))
            {
                SAResourceManager.LoadResourceAsObservable<Texture2D>(AppManager.GetFilePathToResourceID(AppDefine.RESOURCE_TYPE.UNIT_FULL, cellInfo.CENTER_FILE_PATH))
                    .Subscribe((texture) =>
                    {
                        CenterTexture = texture;
                    }).AddTo(disposable);
            }
            // Disabled tiles skip loading the effect prefab.
            if (!SAUtility.IsNullOrEmpty(cellInfo.CELL_EFFECT_FILE_PATH) && cellInfo.DISABLED_FLG == 0)
            {
                SAResourceManager.LoadResourceAsObservable<GameObject>("RES_ID_" + cellInfo.CELL_EFFECT_FILE_PATH).Subscribe(prefab =>
                {
                    MaskEffectPrefab = prefab;
                }).AddTo(disposable);
            }

            // The centre image is hidden whenever the info has no centre file path; the limited
            // mark needs IS_LIMITED to be exactly 1.
            _centerSprite.cachedGameObject.SetActive(!SAUtility.IsNullOrEmpty(cellInfo.CENTER_FILE_PATH));
            _limitedMark.SetActive(cellInfo.IS_LIMITED == 1);
        });

        // Keeps the centre image's alpha equal to the frame's every frame, so frame fades carry
        // over; the subscription is disposed when either widget is destroyed.
        this.UpdateAsObservable().Subscribe(_ =>
        {
            _centerSprite.alpha = FrameSprite.alpha;
        }).AddTo(FrameSprite).AddTo(_centerSprite);
    }
}
