/*
 * Drives an expedition tile on the main page. Assigning CellInfo pushes server data through a
 * reactive property, and Start's subscription to it updates the labels, tint and marks. That
 * subscription also starts async loads that land in BackgroundTexture, CenterTexture and
 * MaskEffectPrefab. Update then counts _timer down to the next expedition AP point and raises the
 * shown count locally each time the countdown runs out.
 */
using UniRx;
using UniRx.Triggers;
using UnityEngine;
using WeldaNex;

public class UIObject_ExpeditionCell : UIObject_MyPageMenuCellBase
{
    /// <summary>
    /// Seconds in one regeneration interval (3600, one hour); Update resets _timer to this value
    /// after each point.
    /// </summary>
    private const float LIMIT_TIME = 60 * 60;

    [SerializeField]
    private UITexture _centerSprite;

    [SerializeField]
    private UISprite _targetMark;

    [SerializeField]
    private GameObject _limitedMark;

    [SerializeField]
    private UILabel _dailyContentTimeLabel;

    [SerializeField]
    private UILabel _dailyContentCountLabel;

    private float _timer;

    public UITexture CenterSprite { get { return _centerSprite; } }

    protected ReactiveProperty<API_user_mainPage.cellInfo_Expedition> _cellInfoProperty = new ReactiveProperty<API_user_mainPage.cellInfo_Expedition>();
    public API_user_mainPage.cellInfo_Expedition CellInfo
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

    protected new void Start()
    {
        base.Start();

        // Null textures are skipped, so the centre image is only ever replaced and never cleared;
        // the subscription ends when _centerSprite is destroyed.
        _centerTextureProperty.WhereNotNull().Subscribe(texture =>
        {
            _centerSprite.mainTexture = texture;
        }).AddTo(_centerSprite);

        CompositeDisposable disposable = null;
        _cellInfoProperty.WhereNotNull().Subscribe(cellInfo =>
        {
            // Disposing the previous info's loads stops a slow load from older cell info
            // overwriting assets chosen for the newer one.
            if (disposable != null)
            {
                disposable.Dispose();
            }
            disposable = new CompositeDisposable();

            _subTextLabel.text = cellInfo.SUB_TEXT;
            SetDisabledButton(cellInfo.DISABLED_FLG > 0);

            // Greying is undone (white, the plain tint) when later info enables the tile.
            if(CellInfo.DISABLED_FLG > 0)
            {
                _centerSprite.color = COL_DISNABLE;
                _targetMark.color = COL_DISNABLE;
            }
            else
            {
                _centerSprite.color = Color.white;
                _targetMark.color = Color.white;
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
            // The effect prefab is loaded only for enabled tiles that have an effect path.
            if (!SAUtility.IsNullOrEmpty(cellInfo.CELL_EFFECT_FILE_PATH) && cellInfo.DISABLED_FLG == 0)
            {
                SAResourceManager.LoadResourceAsObservable<GameObject>("RES_ID_" + cellInfo.CELL_EFFECT_FILE_PATH).Subscribe(prefab =>
                {
                    MaskEffectPrefab = prefab;
                }).AddTo(disposable);
            }

            _centerSprite.cachedGameObject.SetActive(!SAUtility.IsNullOrEmpty(cellInfo.CENTER_FILE_PATH));
            _targetMark.gameObject.SetActive(!SAUtility.IsNullOrEmpty(cellInfo.CENTER_FILE_PATH));

            _limitedMark.SetActive(cellInfo.IS_LIMITED == 1);

            // The remaining time from the server restarts the countdown each time new cell info
            // arrives.
            _timer = cellInfo.EXPEDITION_AP_REMAINING_TIME;
            _dailyContentCountLabel.text = cellInfo.CURRENT_EXPEDITION_AP + "/" + cellInfo.MAX_EXPEDITION_AP;
            _dailyContentObj.SetActive(cellInfo.MAX_EXPEDITION_AP > 0);
        });

        // Each frame the centre image copies the frame's alpha, so fades on the frame apply to
        // both; the subscription ends when either widget is destroyed.
        this.UpdateAsObservable().Subscribe(_ =>
        {
            _centerSprite.alpha = FrameSprite.alpha;
        }).AddTo(FrameSprite).AddTo(_centerSprite);
    }

    void Update()
    {
        // Runs only once cell info is set; when AP equals the maximum, the countdown label is
        // cleared and the timer is not advanced.
        if (CellInfo == null) return;
        if (CellInfo.CURRENT_EXPEDITION_AP == CellInfo.MAX_EXPEDITION_AP)
        {
            _dailyContentTimeLabel.text = string.Empty;
            return;
        }
        _timer -= Time.deltaTime;

        // Worked example: _timer 125.4 truncates to 125, giving min 2 and sec 5, shown as "02:05".
        int min = (int)_timer / 60;
        int sec = (int)_timer % 60;

        _dailyContentTimeLabel.text = string.Format("{0:D2}:{1:D2}", min, sec);

        // Below one second, the point is added locally on CellInfo and the label refreshed without
        // waiting for server data, then the countdown restarts at a full LIMIT_TIME.
        if(_timer < 1)
        {
            CellInfo.CURRENT_EXPEDITION_AP += 1;
            _dailyContentCountLabel.text = CellInfo.CURRENT_EXPEDITION_AP + "/" + CellInfo.MAX_EXPEDITION_AP;

            _timer = LIMIT_TIME;
        }
    }
}
