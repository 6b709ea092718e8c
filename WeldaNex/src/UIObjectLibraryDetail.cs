/*
 * Fills one library detail panel from the entry assigned to LibInfo. Start subscribes to changes
 * of that reactive property, and each non-null entry sets the name, type, detail and number
 * labels. Each entry also starts two texture loads, one for the entry image and one for a
 * background chosen by rarity. The loads belong to a subscription group that the next entry
 * disposes, so only the newest entry's textures are applied.
 */
using System;
using UnityEngine;
using UniRx;
using WeldaNex;

public class UIObjectLibraryDetail : AppCustomBehaviour
{
    private const string CHARACTER_SPRITE_RESID_FORMAT = "RES_ID_I{0}";

    // Serialize your Field
    [SerializeField]
    private UITexture _mainTexture = default(UITexture);
	[SerializeField]
	private UITexture _mainTextureBack = default(UITexture);
	[SerializeField]
	private UISprite _questionSprite = default(UISprite);
    [SerializeField]
    private UILabel _labelName = default(UILabel);
    [SerializeField]
    private UILabel _labelType = default(UILabel);
    [SerializeField]
    private UILabel _labelDetail = default(UILabel);
    [SerializeField]
    protected UIButton _btnClose = default(UIButton);
    [SerializeField]
    private UILabel _numberLabel = default(UILabel);

    // declare your Field
    protected BoolReactiveProperty _isShowDataProperty = new BoolReactiveProperty(true);
    /// <summary>
    /// UniRx ReactiveProperty emits its current value on subscription and afterwards only values
    /// that differ from the last one, so an entry set before Start still appears, and assigning the
    /// same object again does not redraw the panel.
    /// </summary>
    private ReactiveProperty<API_library_getList.LibInfo> _libInfo = new ReactiveProperty<API_library_getList.LibInfo>();

    private string _resMainSprite;
    
    public bool IsShowData{
        get{ return this._isShowDataProperty.Value;}
        set{ this._isShowDataProperty.Value = value;}
    }
    public API_library_getList.LibInfo LibInfo{
        get {return this._libInfo.Value;}
        set {this._libInfo.Value = value;}
    }
    private void Start()
    {
        CompositeDisposable disposable = null;
        this._libInfo
            .Do((libInfo)=>{
            })
            .Where((libInfo)=> libInfo != null)
            .Subscribe(libInfo => {

                // Each new entry replaces the previous subscription group so repeated assignments
                // do not pile up; the texture loads below are added to it, so a stale load is dropped.
                if(disposable != null)
                {
                    disposable.Dispose();
                    disposable = null;
                }
                disposable = new CompositeDisposable();

                _labelName.text = libInfo.ITEM_NAME.ToString();

                // The type text joins the first name with the second and third, each added only
                // when it is non-null and non-empty: names X, empty and Z give X/Z.
                _labelType.text = libInfo.UNIT_TYPE_NAME_1;
                if(libInfo.UNIT_TYPE_NAME_2 != null && libInfo.UNIT_TYPE_NAME_2 != string.Empty){
                    _labelType.text = _labelType.text + "/" + libInfo.UNIT_TYPE_NAME_2; 
                }
				if(libInfo.UNIT_TYPE_NAME_3 != null && libInfo.UNIT_TYPE_NAME_3 != string.Empty){
					_labelType.text = _labelType.text + "/" + libInfo.UNIT_TYPE_NAME_3; 
				}

				// GET_DIV 1 shows the detail text and hides the question sprite; any other value
				// blanks the detail and shows the question sprite.
				switch(libInfo.GET_DIV) {
					case 1 :
						this._questionSprite.gameObject.SetActive(false);
						this._labelDetail.text = libInfo.ITEM_DETAIL;
						break;
					default :
						this._labelDetail.text = string.Empty;
						this._questionSprite.gameObject.SetActive(true);
						break;
				}
				// Zero-padded to at least four digits: 7 becomes 0007, while longer numbers are
				// left as they are.
				this._numberLabel.text = libInfo.LIBRARY_NUMBER.ToString().PadLeft(4,'0');

				SAResourceManager.LoadResourceAsObservable<Texture2D>(
					AppManager.GetFilePathToResourceID(AppDefine.RESOURCE_TYPE.UNIT_DETAIL,libInfo.FILE_PATH)).Subscribe(
						(texture)=>{
						this._mainTexture.mainTexture = texture;
					}).AddTo(disposable);

                // The background ID appends RARE_RANK divided by ten to a prefix that ends in 0;
                // with an integer rank of 30 the ID ends in 03.
                SAResourceManager.LoadResourceAsObservable<Texture2D>(
                    "RES_ID_CREATURE_DETAILBG_0" + libInfo.RARE_RANK / 10).Subscribe(
                        (texture) =>
                        {
                            this._mainTextureBack.mainTexture = texture;
                        }).AddTo(disposable);
            });
    }
}
