/*
 * Common base for main page menu tiles. Start prepares a mask effect root and spins a loading
 * circle until the first background texture arrives through BackgroundTexture, then shows that
 * texture. Subclasses call Start from their own and set BackgroundTexture and MaskEffectPrefab
 * from loaded resources. PlayMaskEffect and StopMaskEffect create and remove one effect instance
 * under the root, and SetDisabledButton switches lock, button and grey tint together.
 */
using System;
using WeldaNex;
using UniRx;
using UniRx.Triggers;
using UnityEngine;

public abstract class UIObject_MyPageMenuCellBase : SACustomBehaviour
{
    /// <summary>
    /// Opaque mid grey used for disabled tiles here and in the subclasses; the enabled look is
    /// plain white.
    /// </summary>
    protected static readonly Color COL_DISNABLE = new Color(.5f, .5f, .5f, 1);

    [SerializeField]
    private Animator _animator;

    [SerializeField]
    private UITexture _backgroundSprite;

    [SerializeField]
    private UISprite _frameSprite;

    [SerializeField]
    private UIPanel _maskPanel;

    [SerializeField]
    protected GameObject _loadingViewObject;

    [SerializeField]
    protected Transform _loadingCircle;

    [SerializeField]
    protected UILabel _subTextLabel;

    [SerializeField]
    private UISprite _lockSprite;

    [SerializeField]
    private UIWidget _maskEffectRoot;

    [SerializeField]
    protected GameObject _dailyContentObj;

    private GameObject _maskEffectObject;

    public Animator Animator
    {
        get
        {
            return _animator;
        }
    }
    public UITexture BackgroundSprite
    {
        get
        {
            return _backgroundSprite;
        }
    }
    public UISprite FrameSprite
    {
        get
        {
            return _frameSprite;
        }
    }

    public UIPanel MaskPanel
    {
        get
        {
            return _maskPanel;
        }
    }

    public UIWidget MaskEffectRoot
    {
        get
        {
            return _maskEffectRoot;
        }
    }

    public GameObject MaskEffectPrefab { get; set; }

    private ReactiveProperty<Texture2D> _backgroundTextureProperty = new ReactiveProperty<Texture2D>();
    public Texture2D BackgroundTexture {
        get {  return _backgroundTextureProperty.Value; }
        set { _backgroundTextureProperty.Value = value; }
    }

    protected void Start()
    {
        if (_maskEffectRoot == null)
        {
            // With no root assigned, one is built at runtime on the background's layer. It is
            // placed under the mask panel at unit scale and zero local position, then reparented
            // to the background; SetParent keeps world position by default, so the root stays at
            // the panel's origin.
            _maskEffectRoot = new GameObject("MaskEffectRoot").AddComponent<UIWidget>();
            _maskEffectRoot.cachedGameObject.layer = _backgroundSprite.cachedGameObject.layer;
            _maskEffectRoot.cachedTransform.SetParent(_maskPanel.cachedTransform);
            _maskEffectRoot.cachedTransform.localScale = Vector3.one;
            _maskEffectRoot.cachedTransform.localPosition = Vector3.zero;
            _maskEffectRoot.cachedTransform.SetParent(_backgroundSprite.cachedTransform);
        }

        // Repeats an easeInOutCubic tween whose value, used as degrees, turns the loading circle
        // about Z; circleTweenDisposable lets the texture subscription stop it.
        var circleTweenDisposable = ObservableTweener.FloatTweener(0, 360, 1, SATweenCalculator.EaseType.easeInOutCubic).Repeat()
            .Subscribe((tweenValue) =>
            {
                _loadingCircle.localRotation = Quaternion.Euler(0, 0, tweenValue);
            }).AddTo(this);

        // The first non-null texture hides the loading view and stops the spinner; later textures
        // only replace the image.
        _backgroundTextureProperty.WhereNotNull().Subscribe((texture) =>
        {
            _backgroundSprite.mainTexture = texture;
            _loadingViewObject.SetActive(false);
            circleTweenDisposable.Dispose();
        }).AddTo(this);
    }

    /// <summary>
    /// マスクエフェクトの再生
    /// </summary>
    public void PlayMaskEffect()
    {
        // Does nothing without a prefab or while an effect is already shown, so at most one
        // instance exists at a time.
        if (MaskEffectPrefab == null || _maskEffectObject != null) return;

        _maskEffectObject = SACustomBehaviour.CreateWork(MaskEffectPrefab, _maskEffectRoot.cachedTransform);
    }

    public void StopMaskEffect()
    {
        if (_maskEffectObject == null) return;
        // _maskEffectObject is cleared here, so PlayMaskEffect can start a new effect at once.
        Destroy(_maskEffectObject);
        _maskEffectObject = null;
    }

    public void SetDisabledButton(bool flg)
    {
        _lockSprite.gameObject.SetActive(flg);

        // Requires a UIButton on the same GameObject; subclasses tint their own extra widgets
        // after calling this.
        var button = GetComponent<UIButton>();
        button.isEnabled = !flg;
        // Passing false enables the button, hides the lock and restores the plain (white) tint.
        if (flg)
        {
            BackgroundSprite.color = COL_DISNABLE;
            FrameSprite.color = COL_DISNABLE;
            if (_subTextLabel != null)
            {
                _subTextLabel.color = COL_DISNABLE;
            }

        }
        else
        {
            BackgroundSprite.color = Color.white;
            FrameSprite.color = Color.white;
            if (_subTextLabel != null)
            {
                _subTextLabel.color = Color.white;
            }
        }
    }
}
